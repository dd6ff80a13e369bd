/*
 * Carries a pet's id, grade, experience, five attribute values and battle properties. petGrade
 * resolves grade into a PetGrade record from DataCache the first time it is read.
 */
using System;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.pet.dto
{
	public class ShortPetDto
	{
		public String id;
		public int grade;
		public long exp;
		public int power;
		public int agility;
		public int intelligence;
		public int endurance;
		public int spirit;
		public BattlePropertiesDto bpDto;
		
		
		private com.obrevel.xy.modules.pet.data.PetGrade _petGrade;

		/// <summary>
		/// A null lookup result is not kept, so each read repeats the lookup until one succeeds.
		/// </summary>
		public com.obrevel.xy.modules.pet.data.PetGrade petGrade {
			get {
				if (_petGrade != null)
				{
					return _petGrade;
				}
				_petGrade = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.PetGrade>(grade);
				return _petGrade;
			}

			set {
				_petGrade = value;
			}
		}
	}
}
