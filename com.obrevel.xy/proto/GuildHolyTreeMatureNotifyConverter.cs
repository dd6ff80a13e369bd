/*
 * Converts a holy tree mature notification, made of a guild id and an added fruit count, between
 * the module class and the wire message.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GuildHolyTreeMatureNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify target, GuildHolyTreeMatureNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// guildId is copied even when null, which replaces any earlier value on the
				// target.
				target.guildId = source.guildId;
				target.addFruitCount = source.addFruitCount;
			}

			public static void fillInto(global::com.obrevel.xy.modules.guild.dto.GuildHolyTreeMatureNotify source, GuildHolyTreeMatureNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Here a null guildId is skipped, so the message keeps whatever it held;
				// addFruitCount is always written, including zero.
				if (source.guildId != null)
				{
					target.guildId = source.guildId;
				}
				target.addFruitCount = source.addFruitCount;
			}
		}
	}
}
