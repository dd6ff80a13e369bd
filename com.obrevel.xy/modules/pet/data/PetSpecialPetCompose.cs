/*
 * Configuration row for a fixed composition: two input pets yield a result pet for a given
 * material and amount. Each of the three pet properties fetches its Pet row from DataCache by the
 * matching id on first read and caches it. Lookups that return null are retried on later reads.
 */
using com.obrevel.xy.modules.pet.data;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetSpecialPetCompose
	{
		public int id;
		public int petId1; // 宠物1
		public int petId2; // 宠物2
		public int resultPetId; // 合成的宠物
		public int composeMaterialId; // 合成材料
		public int composeMaterialNum; // 合成材料数量

		/// <summary>
		/// These stay null until their property is read or set.
		/// </summary>
		private Pet _pet1;
		private Pet _pet2;
		private Pet _resultPet;

		public PetSpecialPetCompose ()
		{
		}

		public Pet pet1
		{
			get
			{
                if (_pet1 != null)
                {
                    return _pet1;
                }

                _pet1 = DataCache.getDtoByCls<Pet>(petId1);
                return _pet1;
			}
			set
			{
				_pet1 = value;
			}
		}
		public Pet pet2
		{
			get
			{
                if (_pet2 != null)
                {
                    return _pet2;
                }

                _pet2 = DataCache.getDtoByCls<Pet>(petId2);
                return _pet2;
			}
			set
			{
				_pet2 = value;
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
