/*
 * Copies PropsParam_40 between its data object and its wire message. The inherited part goes
 * through PropsParam_38Converter, and the two item lists are handled separately. fillFrom replaces
 * the lists, while fillInto appends to them.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.props.PropsParam_40
		/// to and from its wire message, field by field.
		/// The base-class fields go through PropsParam_38Converter into parentPropsParam_40,
		/// which fillInto creates when absent.
		/// </summary>
		public static class PropsParam_40Converter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.props.PropsParam_40 target, PropsParam_40 source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				// A missing parent message leaves the inherited fields on target as they were.
				if (source.parentPropsParam_40 != null)
				{
					PropsParam_38Converter.fillFrom(target, source.parentPropsParam_40);
				}
				// The list is copied into a new one, so later changes to the message do not reach
				// target; a null list becomes empty.
				if (source.needItemId != null)
				{
					target.needItemId = new List<int>(source.needItemId);
				}
				else
				{
					target.needItemId = new List<int>();
				}
				if (source.needItemCount != null)
				{
					target.needItemCount = new List<int>(source.needItemCount);
				}
				else
				{
					target.needItemCount = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.props.PropsParam_40 source, PropsParam_40 target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				if (target.parentPropsParam_40 == null)
				{
					target.parentPropsParam_40 = new PropsParam_38();
				}
				PropsParam_38Converter.fillInto(source, target.parentPropsParam_40);
				// AddRange appends, so filling a reused message twice doubles the entries: [5]
				// becomes [5, 5]. The target lists must be non-null, which the message's
				// initializers provide.
				if (source.needItemId != null)
				{
					target.needItemId.AddRange(source.needItemId);
				}
				if (source.needItemCount != null)
				{
					target.needItemCount.AddRange(source.needItemCount);
				}
			}
		}
	}
}
