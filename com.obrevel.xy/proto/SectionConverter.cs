/*
 * Copies a Section between the domain object and its wire message in both directions, one field at
 * a time.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Section
		/// to and from its wire message, field by field.
		/// </summary>
		public static class SectionConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Section target, Section source)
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
				target.name = source.name;
				// itemConfigId is assigned directly, with no null check and no copy step, in this
				// direction and in fillInto.
				target.itemConfigId = source.itemConfigId;
				target.grade = source.grade;
				target.all = source.all;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.Section source, Section target)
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
				// Only name is null-checked in this direction. A null name leaves the message's
				// existing name, while itemConfigId, grade and all are always assigned.
				if (source.name != null)
				{
					target.name = source.name;
				}
				target.itemConfigId = source.itemConfigId;
				target.grade = source.grade;
				target.all = source.all;
			}
		}
	}
}
