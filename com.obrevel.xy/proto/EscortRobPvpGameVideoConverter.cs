/*
 * Converts between the domain EscortRobPvpGameVideo and its wire message in both directions. The
 * message holds nothing but its parent. Each method therefore checks its arguments for null and
 * then hands the whole copy to PvpGameVideoConverter, passing the domain object itself as the
 * base-class object.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo
		/// to and from its wire message, field by field.
		/// The base-class fields go through PvpGameVideoConverter into parentEscortRobPvpGameVideo,
		/// which fillInto creates when absent.
		/// </summary>
		public static class EscortRobPvpGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo target, EscortRobPvpGameVideo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				// source is checked first, so a call with both arguments null reports source.
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A message without its parent leaves the target's inherited fields as they were.
				if (source.parentEscortRobPvpGameVideo != null)
				{
					PvpGameVideoConverter.fillFrom(target, source.parentEscortRobPvpGameVideo);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.escort.dto.EscortRobPvpGameVideo source, EscortRobPvpGameVideo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentEscortRobPvpGameVideo == null)
				{
					target.parentEscortRobPvpGameVideo = new PvpGameVideo();
				}
				PvpGameVideoConverter.fillInto(source, target.parentEscortRobPvpGameVideo);
			}
		}
	}
}
