/*
 * Configuration row for a composition where a specific pet and a race produce a result pet, given
 * a material id and amount. The pet and resultPet properties fetch Pet rows, while race fetches a
 * Race row. Each fetch happens on first read, and a row is cached only when non-null.
 */
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetSpecialRaceCompose
	{
		public int id;
		public int petId; // 宠物
		public int raceId; // 种族
		public int resultPetId; // 合成的宠物
		public int composeMaterialId; // 合成材料
		public int composeMaterialNum; // 合成材料数量

		private Pet _pet;
		private Race _race;
		private Pet _resultPet;

		public PetSpecialRaceCompose ()
		{
		}

		public Pet pet
		{
			get
			{
				if (this._pet != null)
				{
					return this._pet;
				}

				this._pet = DataCache.getDtoByCls<Pet>(this.petId);
				return this._pet;
			}
			set
			{
				this._pet = value;
			}
		}

		public Race race
		{
			get
			{
                if (_race != null)
				{
                    return _race;
				}

                // This reads the Race type, not Pet, so raceId and the two pet ids index different
                // types.
                _race = DataCache.getDtoByCls<Race>(raceId);
                return _race;
			}
			set
			{
				_race = value;
			}
		}

		public Pet resultPet
		{
			get
			{
				if (this._resultPet != null)
				{
					return this._resultPet;
				}

				this._resultPet = DataCache.getDtoByCls<Pet>(this.resultPetId);
				return this._resultPet;
			}
			set
			{
				this._resultPet = value;
			}
		}
	}
}
