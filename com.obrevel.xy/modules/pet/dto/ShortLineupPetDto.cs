
/*
 * Holds a lineup entry's pet id, position and cultivation id. The pet and cultivation properties
 * turn the two ids into Pet and Cultivation records from DataCache on first read and keep each
 * result.
 */
namespace com.obrevel.xy.modules.pet.dto
{
	public class ShortLineupPetDto
	{
		public int petId;
		public int position;
		public int cultivationId;		

		private com.obrevel.xy.modules.pet.data.Pet _pet;
		private com.obrevel.xy.modules.pet.data.Cultivation _cultivation;

		/// <summary>
		/// Once a record is cached, changing petId no longer changes what this returns. Only the
		/// setter replaces the cached record.
		/// </summary>
		public com.obrevel.xy.modules.pet.data.Pet pet {
			get {
				if (_pet != null)
				{
					return _pet;
				}
				_pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId);
				return _pet;
			}

			set {
				_pet = value;
			}
		}
		public com.obrevel.xy.modules.pet.data.Cultivation cultivation {
			get {
				if (_cultivation != null)
				{
					return _cultivation;
				}
				_cultivation = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Cultivation>(cultivationId);
				return _cultivation;
			}

			set {
				_cultivation = value;
			}
		}
	}
}
