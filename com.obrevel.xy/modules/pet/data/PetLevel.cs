/*
 * Configuration row giving the item count consumed for one pet level.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class PetLevel
	{
		public int id;
		public int propsCount; //道具消耗数量

        public PetLevel()
		{
		}
	}
}
