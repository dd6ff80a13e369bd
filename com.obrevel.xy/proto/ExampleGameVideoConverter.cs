using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.demo.dto.ExampleGameVideo
		/// to and from its wire message, field by field.
		/// The base-class fields go through GameVideoConverter into parentExampleGameVideo,
		/// which fillInto creates when absent.
		/// </summary>
		public static class ExampleGameVideoConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.demo.dto.ExampleGameVideo target, ExampleGameVideo source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentExampleGameVideo != null)
				{
					GameVideoConverter.fillFrom(target, source.parentExampleGameVideo);
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.demo.dto.ExampleGameVideo source, ExampleGameVideo target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentExampleGameVideo == null)
				{
					target.parentExampleGameVideo = new GameVideo();
				}
				GameVideoConverter.fillInto(source, target.parentExampleGameVideo);
			}
		}
	}
}
