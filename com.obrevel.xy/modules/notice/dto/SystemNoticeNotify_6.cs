/*
 * Notice payload naming two players: one through playerInfo and a passive party by id and
 * nickname, plus a level.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;


namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_6 : SystemNotify 
	{
        public long passiveId; // 被动方玩家id
        public string passiveNickName; // 被动方昵称
        public int level; // 等级
        public PlayerInfoNotify playerInfo; // 玩家信息    

        public SystemNoticeNotify_6 ()
		{
		}
    }
}
