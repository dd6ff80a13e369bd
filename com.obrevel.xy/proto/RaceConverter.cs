/*
 * Copies a Race between the domain object and its protobuf wire message in both directions. Each
 * method takes the object to fill as an argument and returns nothing.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Race
		/// to and from its wire message, field by field.
		/// </summary>
		public static class RaceConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Race target, Race source)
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
			}

			/// <summary>
			/// Mirrors fillFrom except that a null name is skipped, so the message keeps whatever
			/// name it already held.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.data.Race source, Race target)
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
				if (source.name != null)
				{
					target.name = source.name;
				}
			}
		}
	}
}
