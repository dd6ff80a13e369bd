using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.scene.model.PvpGameVideo
		/// to and from its wire message, field by field.
		/// The base-class fields go through GameVideoConverter into parentPvpGameVideo,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PvpGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.scene.model.PvpGameVideo target, PvpGameVideo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPvpGameVideo != null)
				{
					GameVideoConverter.fillFrom(target, source.parentPvpGameVideo);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.scene.model.PvpGameVideo source, PvpGameVideo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPvpGameVideo == null)
				{
					target.parentPvpGameVideo = new GameVideo();
				}
				GameVideoConverter.fillInto(source, target.parentPvpGameVideo);
			}
		}
	}
}
