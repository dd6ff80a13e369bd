/*
 * Converts a pet grade record between its proto and module forms. The record holds an id, a long
 * list needExp, the int lists skillPoint and openEquipmentPart, and the scalar petGrowBaseExp.
 * fillFrom replaces each list with a new one, empty when the source list is null. fillInto appends
 * to the message's existing lists, so they must be non-null, and a null source list leaves its
 * counterpart unchanged.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.proto
{
	public partial class ProtobufConverterNet
	{
		public static class PetGradeConverter
		{
			public static void fillFrom(global::com.obrevel.xy.modules.pet.data.PetGrade target, PetGrade source)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;

				// needExp holds long values, so each one keeps its full 64-bit range through the
				// copy.
				if (source.needExp != null) {
					List<long> aaaa = new List<long> ();
					target.needExp = aaaa;
					foreach (long needExpIter in source.needExp) {
						aaaa.Add (needExpIter);
					}
				} else {
					List<long> aaaa = new List<long> ();
					target.needExp = aaaa;
				}

				// skillPoint and openEquipmentPart below follow the same rule as needExp: always a
				// new list, never null.
				if (source.skillPoint != null) {
					List<int> aaaa = new List<int> ();
					target.skillPoint = aaaa;
					foreach (int skillPointIter in source.skillPoint) {
						aaaa.Add (skillPointIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.skillPoint = aaaa;
				}
				target.petGrowBaseExp = source.petGrowBaseExp;

				if (source.openEquipmentPart != null) {
					List<int> aaaa = new List<int> ();
					target.openEquipmentPart = aaaa;
					foreach (int openEquipmentPartIter in source.openEquipmentPart) {
						aaaa.Add (openEquipmentPartIter);
					}
				} else {
					List<int> aaaa = new List<int> ();
					target.openEquipmentPart = aaaa;
				}
			}
			public static void fillInto(global::com.obrevel.xy.modules.pet.data.PetGrade source, PetGrade target)
			{
				if (source == null) {
					throw new ArgumentNullException ("source == null");
				}
				if (target == null) {
					throw new ArgumentNullException ("target == null");
				}

				target.id = source.id;

				// Appending means the message's needExp must be non-null, and any values already
				// present stay in front of the new ones.
				if (source.needExp != null) {
					foreach (long needExpIter in source.needExp) {
						target.needExp.Add (needExpIter);
					}
				}

				if (source.skillPoint != null) {
					foreach (int skillPointIter in source.skillPoint) {
						target.skillPoint.Add (skillPointIter);
					}
				}
				// petGrowBaseExp is assigned between the list copies. The order does not matter
				// because no step reads another field.
				target.petGrowBaseExp = source.petGrowBaseExp;

				if (source.openEquipmentPart != null) {
					foreach (int openEquipmentPartIter in source.openEquipmentPart) {
						target.openEquipmentPart.Add (openEquipmentPartIter);
					}
				}
			}
		}
	}
}
