/*
 * Notice of kind NOTICE_15: its constructor sets the tag, and it adds no fields.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.notice.dto
{
	public class SystemNoticeNotify_15:SystemNotify
	{
		public SystemNoticeNotify_15()
		{
			noticeType = (byte) SystemNoticeNotifyType.NOTICE_15;
		}
	}
}
