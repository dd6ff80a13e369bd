/*
 * Notice of kind NOTICE_14, tagged in its constructor, carrying a pet id, a prop id and a nested
 * player info block.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_14:SystemNotify
	{
		public SystemNoticeNotify_14()
		{
			noticeType = (byte) SystemNoticeNotifyType.NOTICE_14;
		}

		public int petId { get; set; }		public int propId { get; set; }		public PlayerInfoNotify playerInfo { get; set; }	}
}
