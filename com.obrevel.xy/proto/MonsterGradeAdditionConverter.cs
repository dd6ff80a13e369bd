/*
 * Copies the single id field between the model and its protobuf message in either direction.
 * fillFrom fills the model from a message, and fillInto fills a message from the model. Each
 * method throws ArgumentNullException when either argument is null, before it writes any field.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.MonsterGradeAddition
		/// to and from its wire message, field by field.
		/// </summary>
		public static class MonsterGradeAdditionConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.MonsterGradeAddition target, MonsterGradeAddition source)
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
			}

			/// <summary>
			/// The parameter order is the reverse of fillFrom's: the model comes first and the
			/// message second.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.data.MonsterGradeAddition source, MonsterGradeAddition target)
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
			}
		}
	}
}
