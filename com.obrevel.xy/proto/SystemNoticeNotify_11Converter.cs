/*
 * Converts SystemNoticeNotify_11 between the notice DTO and its protobuf message. Each direction
 * rejects null arguments with ArgumentNullException and passes the shared SystemNotify fields
 * through SystemNotifyConverter. It then copies petId and converts the nested playerInfo through
 * PlayerInfoNotifyConverter into a newly created object.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_11
		/// to and from its wire message, field by field.
		/// The base-class fields go through SystemNotifyConverter into parentSystemNoticeNotify_11,
		/// which fillInto creates when absent.
		/// </summary>
		public static class SystemNoticeNotify_11Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_11 target, SystemNoticeNotify_11 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// If the parent message is absent, the inherited fields on the target are left
				// untouched.
				if (source.parentSystemNoticeNotify_11 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_11);
				}
				target.petId = source.petId;
				// When the message carries no playerInfo, target.playerInfo keeps whatever it held
				// before and is not set to null.
				if (source.playerInfo != null)
				{
					global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify value = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(value, source.playerInfo);
					target.playerInfo = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_11 source, SystemNoticeNotify_11 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentSystemNoticeNotify_11 == null)
				{
					target.parentSystemNoticeNotify_11 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_11);
				target.petId = source.petId;
				// A new PlayerInfoNotify message is built on each call and replaces any earlier
				// one on the target; a null source playerInfo leaves the field as it was.
				if (source.playerInfo != null)
				{
					PlayerInfoNotify msg = new PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillInto(source.playerInfo, msg);
					target.playerInfo = msg;
				}
			}
		}
	}
}
