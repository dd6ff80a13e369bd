/*
 * Copies a pet help description (id, name, desc) between the module object and its wire message.
 * fillFrom copies every field from wire to module, nulls included. fillInto copies module to wire
 * but leaves the target's name or desc alone when the source's is null.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.data.HelpDesc
		/// to and from its wire message, field by field.
		/// </summary>
		public static class HelpDescConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.HelpDesc target, HelpDesc source)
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
				target.desc = source.desc;
			}

			public static void fillInto(global::com.obrevel.xy.modules.pet.data.HelpDesc source, HelpDesc target)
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
				// Skipping null strings means a reused wire target keeps its old text instead of
				// being cleared.
				if (source.name != null)
				{
					target.name = source.name;
				}
				if (source.desc != null)
				{
					target.desc = source.desc;
				}
			}
		}
	}
}
