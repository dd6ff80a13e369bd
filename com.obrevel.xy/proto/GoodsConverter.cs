/*
 * Copies a goods record's id and description between the module class and the wire message.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.goods.data.Goods
		/// to and from its wire message, field by field.
		/// </summary>
		public static class GoodsConverter
		{
			/// <summary>
			/// Throws ArgumentNullException before writing anything when either argument is null.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.goods.data.Goods target, Goods source)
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
				// Copies the description as it is, so a null in the message clears the target's
				// text.
				target.description = source.description;
			}

			public static void fillInto(global::com.obrevel.xy.modules.goods.data.Goods source, Goods target)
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
				// Unlike fillFrom, a null description here leaves the message's existing value in
				// place.
				if (source.description != null)
				{
					target.description = source.description;
				}
			}
		}
	}
}
