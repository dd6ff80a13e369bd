/*
 * Copies Dress between its data object and wire message. fillFrom copies scalars and strings as
 * they are and gives each of the five lists a fresh copy, while fillInto skips null strings and
 * appends list entries to what the message already holds.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.Dress
		/// to and from its wire message, field by field.
		/// </summary>
		public static class DressConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.Dress target, Dress source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.sex = source.sex;
				target.part = source.part;
				// Strings are assigned as is, so a null model or texture on the message becomes
				// null on the data object.
				target.model = source.model;
				target.texture = source.texture;
				if (source.mainPropertyId != null)
				{
					// A new list keeps the data object independent of the message's list; a null
					// one becomes empty, as in each branch below.
					target.mainPropertyId = new List<int>(source.mainPropertyId);
				}
				else
				{
					target.mainPropertyId = new List<int>();
				}
				if (source.mainPropertyValue != null)
				{
					target.mainPropertyValue = new List<int>(source.mainPropertyValue);
				}
				else
				{
					target.mainPropertyValue = new List<int>();
				}
				if (source.factor1 != null)
				{
					target.factor1 = new List<float>(source.factor1);
				}
				else
				{
					target.factor1 = new List<float>();
				}
				if (source.factor2 != null)
				{
					target.factor2 = new List<float>(source.factor2);
				}
				else
				{
					target.factor2 = new List<float>();
				}
				if (source.formula != null)
				{
					target.formula = new List<int>(source.formula);
				}
				else
				{
					target.formula = new List<int>();
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.data.Dress source, Dress target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
				target.id = source.id;
				target.sex = source.sex;
				target.part = source.part;
				// Only non-null strings are written, so a null model keeps whatever the target
				// already had.
				if (source.model != null)
				{
					target.model = source.model;
				}
				if (source.texture != null)
				{
					target.texture = source.texture;
				}
				if (source.mainPropertyId != null)
				{
					// AddRange appends: if target.mainPropertyId holds [5] and source has [7, 8],
					// the result is [5, 7, 8]; the target lists must be non-null, which the
					// message's initializers provide.
					target.mainPropertyId.AddRange(source.mainPropertyId);
				}
				if (source.mainPropertyValue != null)
				{
					target.mainPropertyValue.AddRange(source.mainPropertyValue);
				}
				if (source.factor1 != null)
				{
					target.factor1.AddRange(source.factor1);
				}
				if (source.factor2 != null)
				{
					target.factor2.AddRange(source.factor2);
				}
				if (source.formula != null)
				{
					target.formula.AddRange(source.formula);
				}
			}
		}
	}
}
