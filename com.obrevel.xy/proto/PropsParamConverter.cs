using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.PropsParam
		/// to and from its wire message, field by field.
		/// The base-class fields go through LogicParamAdapterConverter into parentPropsParam,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PropsParamConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.PropsParam target, PropsParam source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (source.parentPropsParam != null)
				{
					LogicParamAdapterConverter.fillFrom(target, source.parentPropsParam);
				}
				target.probability = source.probability;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.PropsParam source, PropsParam target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPropsParam == null)
				{
					target.parentPropsParam = new LogicParamAdapter();
				}
				LogicParamAdapterConverter.fillInto(source, target.parentPropsParam);
				target.probability = source.probability;
			}
		}
	}
}
