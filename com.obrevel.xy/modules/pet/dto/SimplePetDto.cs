/*
 * Carries a pet's id, grade, experience, attributes and battle properties, plus cultivationId and
 * spiritualPower. petGrade and cultivation each look their id up in DataCache on first read and
 * keep the result until their setter replaces it.
 */
using System;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.pet.dto
{
	public class SimplePetDto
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
		public int cultivationId;
		public long spiritualPower;
		
		private PetGrade _petGrade;
		private Cultivation _cultivation;

		public PetGrade petGrade {
			get {
				if (_petGrade != null)
				{
					return _petGrade;
				}
				_petGrade = DataCache.getDtoByCls<PetGrade>(grade);
				return _petGrade;
			}

			set {
				_petGrade = value;
			}
		}

		/// <summary>
		/// Only a non-null cache short-circuits the getter, so reads after a null lookup try again.
		/// </summary>
		public Cultivation cultivation {
			get {
				if (_cultivation != null)
				{
					return _cultivation;
				}
				_cultivation =
					DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Cultivation>
					(cultivationId);
				return _cultivation;
			}

			set {
				_cultivation = value;
			}
		}
	}
}
