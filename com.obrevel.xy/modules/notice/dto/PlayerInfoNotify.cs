/*
 * Player reference for notices: a long player id and a nickname.
 */
namespace com.obrevel.xy.modules.notice.dto
{

    public class PlayerInfoNotify
    {

        public long playerId;

        public string nickName;

        public PlayerInfoNotify()
        {
        }
    }
}
