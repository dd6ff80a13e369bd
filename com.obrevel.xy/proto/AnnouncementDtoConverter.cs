/*
 * Copies an announcement between the domain object and its protobuf wire message: its id, its text
 * fields, and its start and end times. Both directions check their arguments for null before
 * copying.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.AnnouncementDto
		/// to and from its wire message, field by field.
		/// </summary>
		public static class AnnouncementDtoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.AnnouncementDto target, AnnouncementDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				// Strings are copied as they are, nulls included, so an absent text field clears
				// the target's value.
				target.subject = source.subject;
				target.body = source.body;
				target.signature = source.signature;
				target.remark = source.remark;
				target.startTime = source.startTime;
				target.endTime = source.endTime;
			}

			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.AnnouncementDto source, AnnouncementDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				// Only non-null strings are written, so a null subject, body, signature or remark
				// keeps what the wire message already held; a freshly built message keeps null.
				if (source.subject != null)
				{
					target.subject = source.subject;
				}
				if (source.body != null)
				{
					target.body = source.body;
				}
				if (source.signature != null)
				{
					target.signature = source.signature;
				}
				if (source.remark != null)
				{
					target.remark = source.remark;
				}
				target.startTime = source.startTime;
				target.endTime = source.endTime;
			}
		}
	}
}
