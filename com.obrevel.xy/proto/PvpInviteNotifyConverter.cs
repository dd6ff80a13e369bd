/*
 * Copies PvpInviteNotify between its data object and its wire message. The inviter is converted
 * through ShortXYPlayerDtoConverter into a fresh object, and remainTime is copied directly.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.challenge.dto.PvpInviteNotify
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PvpInviteNotifyConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.challenge.dto.PvpInviteNotify target, PvpInviteNotify source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A null inviter leaves target.inviter as it was instead of clearing it.
				if (source.inviter != null)
				{
					// The inviter is filled completely before it is assigned, so if the nested
					// fill throws, target keeps its old inviter.
					global::com.obrevel.xy.modules.player.dto.ShortXYPlayerDto value = new global::com.obrevel.xy.modules.player.dto.ShortXYPlayerDto();
					ShortXYPlayerDtoConverter.fillFrom(value, source.inviter);
					target.inviter = value;
				}
				target.remainTime = source.remainTime;
			}

			public static void fillInto(global::com.obrevel.xy.modules.challenge.dto.PvpInviteNotify source, PvpInviteNotify target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.inviter != null)
				{
					// A new message is made on each call, so an existing target.inviter is
					// replaced, not merged.
					ShortXYPlayerDto msg = new ShortXYPlayerDto();
					ShortXYPlayerDtoConverter.fillInto(source.inviter, msg);
					target.inviter = msg;
				}
				target.remainTime = source.remainTime;
			}
		}
	}
}
