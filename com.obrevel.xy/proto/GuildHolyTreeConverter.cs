/*
 * Copies the five integer fields of a holy tree record between the module class and its wire
 * message; the two directions are the same except for the argument order.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.guild.data.GuildHolyTree
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GuildHolyTreeConverter
		{
			/// <summary>
			/// Mind the argument order: the target comes first and the wire source second, while
			/// fillInto takes the module source first.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.guild.data.GuildHolyTree target, GuildHolyTree source)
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
				target.assets = source.assets;
				target.maturity = source.maturity;
				target.fruitCount = source.fruitCount;
				target.storageFruitCount = source.storageFruitCount;
			}

			/// <summary>
			/// All fields are ints, so each one is copied unconditionally and a zero in the source
			/// overwrites the target.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.guild.data.GuildHolyTree source, GuildHolyTree target)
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
				target.assets = source.assets;
				target.maturity = source.maturity;
				target.fruitCount = source.fruitCount;
				target.storageFruitCount = source.storageFruitCount;
			}
		}
	}
}
