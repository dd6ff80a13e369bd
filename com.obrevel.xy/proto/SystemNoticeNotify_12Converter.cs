/*
 * Converts SystemNoticeNotify_12 between the notice DTO and its protobuf message, which adds only
 * npcMonsterId to the shared SystemNotify fields. Both methods throw ArgumentNullException on a
 * null argument. Both hand the inherited fields to SystemNotifyConverter before copying
 * npcMonsterId.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_12
		/// to and from its wire message, field by field.
		/// The base-class fields go through SystemNotifyConverter into parentSystemNoticeNotify_12,
		/// which fillInto creates when absent.
		/// </summary>
		public static class SystemNoticeNotify_12Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_12 target, SystemNoticeNotify_12 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// This step is skipped when the message lacks its parent part, so the inherited
				// fields on the target stay unchanged.
				if (source.parentSystemNoticeNotify_12 != null)
				{
					SystemNotifyConverter.fillFrom(target, source.parentSystemNoticeNotify_12);
				}
				target.npcMonsterId = source.npcMonsterId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_12 source, SystemNoticeNotify_12 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// The parent message is created on first use, so SystemNotifyConverter always gets
				// a non-null object to fill, and an existing one is reused.
				if (target.parentSystemNoticeNotify_12 == null)
				{
					target.parentSystemNoticeNotify_12 = new SystemNotify();
				}
				SystemNotifyConverter.fillInto(source, target.parentSystemNoticeNotify_12);
				target.npcMonsterId = source.npcMonsterId;
			}
		}
	}
}
