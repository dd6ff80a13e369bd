/*
 * Copies a player id and a new nickname between the domain notify and its wire message. The two
 * directions treat null differently: fillFrom copies nulls across, while fillInto skips them and
 * leaves the message field unchanged.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.PlayerUpdateNicknameNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PlayerUpdateNicknameNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.PlayerUpdateNicknameNotify target, PlayerUpdateNicknameNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.playerId = source.playerId;
				target.newNickname = source.newNickname;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.PlayerUpdateNicknameNotify source, PlayerUpdateNicknameNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// On a newly created message a skipped field stays null; on a reused one it keeps
				// the earlier value.
				if (source.playerId != null)
				{
					target.playerId = source.playerId;
				}
				if (source.newNickname != null)
				{
					target.newNickname = source.newNickname;
				}
			}
		}
	}
}
