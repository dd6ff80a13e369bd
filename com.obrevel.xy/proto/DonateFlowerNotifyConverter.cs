/*
 * Copies friendId, amount and nickname between the DonateFlowerNotify dto and its wire message.
 * fillFrom assigns the strings even when null, but fillInto only assigns non-null strings.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.friend.dto.DonateFlowerNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class DonateFlowerNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.friend.dto.DonateFlowerNotify target, DonateFlowerNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.friendId = source.friendId;
				target.amount = source.amount;
				target.nickname = source.nickname;
			}

			public static void fillInto(global::com.obrevel.xy.modules.friend.dto.DonateFlowerNotify source, DonateFlowerNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// Skipping null keeps any string already on the target; a null friendId on the
				// source leaves the target's existing value in place.
				if (source.friendId != null)
				{
					target.friendId = source.friendId;
				}
				target.amount = source.amount;
				if (source.nickname != null)
				{
					target.nickname = source.nickname;
				}
			}
		}
	}
}
