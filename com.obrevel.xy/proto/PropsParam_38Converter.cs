/*
 * Copies the fall item id and the base-class fields between the model PropsParam_38 and its wire
 * message. In both directions the base part is handed to PropsParamConverter.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.props.PropsParam_38
		/// to and from its wire message, field by field.
		/// The base-class fields go through PropsParamConverter into parentPropsParam_38,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PropsParam_38Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_38 target, PropsParam_38 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A missing parent message skips the base copy, so the target keeps its current
				// base-class fields instead of having them reset.
				if (source.parentPropsParam_38 != null)
				{
					PropsParamConverter.fillFrom(target, source.parentPropsParam_38);
				}
				target.fallItemId = source.fallItemId;
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_38 source, PropsParam_38 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// An existing parent message is reused and filled in place by PropsParamConverter;
				// a new one is created only when it is null.
				if (target.parentPropsParam_38 == null)
				{
					target.parentPropsParam_38 = new PropsParam();
				}
				PropsParamConverter.fillInto(source, target.parentPropsParam_38);
				target.fallItemId = source.fallItemId;
			}
		}
	}
}
