/*
 * Moves an announcement list response between its domain object and its protobuf wire message. The
 * base-class response fields go through GeneralResponseConverter, and each announcement goes
 * through AnnouncementDtoConverter into a newly built object. fillFrom replaces the target's list,
 * while fillInto appends to the list the wire message already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.receive.dto.AnnouncementList
		/// to and from its wire message, field by field.
		/// The base-class fields go through GeneralResponseConverter into parentAnnouncementList,
		/// which fillInto creates when absent.
		/// </summary>
		public static class AnnouncementListConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.receive.dto.AnnouncementList target, AnnouncementList source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// When the wire message has no parent part, the target's base-class fields keep
				// their previous values.
				if (source.parentAnnouncementList != null)
				{
					GeneralResponseConverter.fillFrom(target, source.parentAnnouncementList);
				}
				if (source.announcements != null)
				{
					// The new list is attached first and then filled, so two wire announcements
					// give a target list of exactly two.
					List<global::com.obrevel.xy.modules.receive.dto.AnnouncementDto> list = new List<global::com.obrevel.xy.modules.receive.dto.AnnouncementDto>();
					target.announcements = list;
					foreach (AnnouncementDto cur in source.announcements)
					{
						global::com.obrevel.xy.modules.receive.dto.AnnouncementDto value = new global::com.obrevel.xy.modules.receive.dto.AnnouncementDto();
						AnnouncementDtoConverter.fillFrom(value, cur);
						list.Add(value);
					}
				}
				else
				{
					// A null wire list becomes an empty list rather than null.
					target.announcements = new List<global::com.obrevel.xy.modules.receive.dto.AnnouncementDto>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.receive.dto.AnnouncementList source, AnnouncementList target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// An existing parent part is reused and overwritten; only a missing one is
				// created.
				if (target.parentAnnouncementList == null)
				{
					target.parentAnnouncementList = new GeneralResponse();
				}
				GeneralResponseConverter.fillInto(source, target.parentAnnouncementList);
				if (source.announcements != null)
				{
					// Each announcement is appended, so filling one message twice leaves every
					// entry in it twice.
					foreach (global::com.obrevel.xy.modules.receive.dto.AnnouncementDto cur in source.announcements)
					{
						AnnouncementDto msg = new AnnouncementDto();
						AnnouncementDtoConverter.fillInto(cur, msg);
						target.announcements.Add(msg);
					}
				}
			}
		}
	}
}
