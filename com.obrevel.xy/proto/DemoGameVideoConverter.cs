using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.demo.dto.DemoGameVideo
		/// to and from its wire message, field by field.
		/// The base-class fields go through GameVideoConverter into parentDemoGameVideo,
		/// which fillInto creates when absent.
		/// </summary>
		public static class DemoGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.demo.dto.DemoGameVideo target, DemoGameVideo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentDemoGameVideo != null)
				{
					GameVideoConverter.fillFrom(target, source.parentDemoGameVideo);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.demo.dto.DemoGameVideo source, DemoGameVideo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentDemoGameVideo == null)
				{
					target.parentDemoGameVideo = new GameVideo();
				}
				GameVideoConverter.fillInto(source, target.parentDemoGameVideo);
			}
		}
	}
}
