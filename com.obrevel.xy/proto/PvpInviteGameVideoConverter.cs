using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo
		/// to and from its wire message, field by field.
		/// The base-class fields go through PvpGameVideoConverter into parentPvpInviteGameVideo,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PvpInviteGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo target, PvpInviteGameVideo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPvpInviteGameVideo != null)
				{
					PvpGameVideoConverter.fillFrom(target, source.parentPvpInviteGameVideo);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.challenge.dto.PvpInviteGameVideo source, PvpInviteGameVideo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPvpInviteGameVideo == null)
				{
					target.parentPvpInviteGameVideo = new PvpGameVideo();
				}
				PvpGameVideoConverter.fillInto(source, target.parentPvpInviteGameVideo);
			}
		}
	}
}
