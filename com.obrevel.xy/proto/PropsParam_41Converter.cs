using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.props.PropsParam_41
		/// to and from its wire message, field by field.
		/// The base-class fields go through PropsParamConverter into parentPropsParam_41,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PropsParam_41Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_41 target, PropsParam_41 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPropsParam_41 != null)
				{
					PropsParamConverter.fillFrom(target, source.parentPropsParam_41);
				}
				target.pact = source.pact;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_41 source, PropsParam_41 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPropsParam_41 == null)
				{
					target.parentPropsParam_41 = new PropsParam();
				}
				PropsParamConverter.fillInto(source, target.parentPropsParam_41);
				target.pact = source.pact;
			}
		}
	}
}
