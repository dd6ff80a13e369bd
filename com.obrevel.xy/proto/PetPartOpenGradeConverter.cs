/*
 * Static copier of the id and openGrade ints between the wire PetPartOpenGrade and its domain
 * class. Each method works in place on a target the caller supplies.
 */
using System;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		/// <summary>
		/// Copies com.obrevel.xy.modules.pet.data.PetPartOpenGrade
		/// to and from its wire message, field by field.
		/// </summary>
		public static class PetPartOpenGradeConverter
		{
			/// <summary>
			/// Wire to domain: overwrites both target fields. Throws ArgumentNullException for a
			/// null source or target, checking the source first.
			/// </summary>
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetPartOpenGrade target, PetPartOpenGrade source)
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
				target.openGrade = source.openGrade;
			}

			/// <summary>
			/// Domain to wire: mirrors fillFrom, with the same argument checks and a direct copy of
			/// both ints.
			/// </summary>
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetPartOpenGrade source, PetPartOpenGrade target)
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
				target.openGrade = source.openGrade;
			}
		}
	}
}
