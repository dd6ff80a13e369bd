using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.props.PropsParam_37
		/// to and from its wire message, field by field.
		/// The base-class fields go through PropsParamConverter into parentPropsParam_37,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PropsParam_37Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_37 target, PropsParam_37 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPropsParam_37 != null)
				{
					PropsParamConverter.fillFrom(target, source.parentPropsParam_37);
				}
				target.point = source.point;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_37 source, PropsParam_37 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPropsParam_37 == null)
				{
					target.parentPropsParam_37 = new PropsParam();
				}
				PropsParamConverter.fillInto(source, target.parentPropsParam_37);
				target.point = source.point;
			}
		}
	}
}
