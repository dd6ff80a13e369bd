/*
 * Converts SystemNoticeNotify_17 between the notice DTO and its protobuf message. It carries
 * itemId, propId and a nested playerInfo besides the SystemNotify fields. Both methods throw
 * ArgumentNullException on a null source or target and route the inherited fields through
 * SystemNotifyConverter first. They then copy the two ids and convert playerInfo into a newly
 * created object.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_17
		/// to and from its wire message, field by field.
		/// The base-class fields go through SystemNotifyConverter into parentSystemNoticeNotify_17,
		/// which fillInto creates when absent.
		/// </summary>
		public static class SystemNoticeNotify_17Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_17 target, SystemNoticeNotify_17 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Without a parent message, the inherited notification fields of the DTO keep
				// their previous values.
				if (source.parentSystemNoticeNotify_17 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_17);
				}
				target.itemId = source.itemId;
				target.propId = source.propId;
				// Only a present playerInfo replaces the DTO's value, and it is converted into a
				// new domain object rather than referenced.
				if (source.playerInfo != null)
				{
					global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify value = new global::com.obrevel.xy.modules.notice.dto.PlayerInfoNotify();
					PlayerInfoNotifyConverter.fillFrom(value, source.playerInfo);
					target.playerInfo = value;
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_17 source, SystemNoticeNotify_17 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created only when it is absent, so SystemNotifyConverter
				// fills an existing one in place.
				if (target.parentSystemNoticeNotify_17 == null)
				{
					target.parentSystemNoticeNotify_17 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_17);
				target.itemId = source.itemId;
				target.propId = source.propId;
				// If the DTO has no playerInfo, nothing is written and the message field keeps its
				// earlier content, which is null on a fresh message.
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
