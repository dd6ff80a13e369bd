/*
 * Pairs the first-deposit domain object with an empty wire message. Both directions therefore only
 * validate their arguments, throwing ArgumentNullException on a null source or target, and copy
 * nothing.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.dto.FirstDepositDto
		/// to and from its wire message, field by field.
		/// </summary>
		public static class FirstDepositDtoConverter
		{
			/// <summary>
			/// Source is checked before target, so when both are null the exception concerns the
			/// source.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.player.dto.FirstDepositDto target, FirstDepositDto source)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
			}

			public static void fillInto(global::com.obrevel.xy.modules.player.dto.FirstDepositDto source, FirstDepositDto target)
			{
				if (source == null)
				{
					throw new ArgumentNullException("source == null");
				}
				if (target == null)
				{
					throw new ArgumentNullException("target == null");
				}
			}
		}
	}
}
