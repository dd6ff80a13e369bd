/*
 * Copies a monster grade's four integer fields between its model and its protobuf message, one
 * method per direction. Every field is a value type, so both directions overwrite all four fields,
 * and the only null handling needed is the argument check. A null argument throws
 * ArgumentNullException before anything is written.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.player.data.MonsterGrade
		/// to and from its wire message, field by field.
		/// </summary>
		public static class MonsterGradeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.player.data.MonsterGrade target, MonsterGrade source)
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
				target.petExp = source.petExp;
				target.exp = source.exp;
				target.silver = source.silver;
			}

			/// <summary>
			/// Mirror of fillFrom with the roles swapped: here the model is the first parameter and
			/// the message is written.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.player.data.MonsterGrade source, MonsterGrade target)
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
				target.petExp = source.petExp;
				target.exp = source.exp;
				target.silver = source.silver;
			}
		}
	}
}
