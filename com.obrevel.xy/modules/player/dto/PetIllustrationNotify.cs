
/*
 * Reports a pet's illustration status: 0 unknown, 1 met or 2 owned. The Pet record is resolved
 * from DataCache by id on first read.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PetIllustrationNotify
	{
		public const int IllustrationStatus_Unknown = 0;

		public const int IllustrationStatus_Meet = 1;

		public const int IllustrationStatus_Own = 2;

		public int id;

		public int status;

		private com.obrevel.xy.modules.pet.data.Pet _pet;

		public com.obrevel.xy.modules.pet.data.Pet pet
		{
			get
			{
				if (_pet != null)
				{
					return _pet;
				}
				_pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(id);
				return _pet;
			}
			set
			{
				_pet = value;
			}
		}
	}
}
