/*
 * Configuration row for one cultivation tier; Pet, PetDto and CultivationProperty resolve it by
 * id.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class Cultivation
	{
		public int id;
		public string name;
		public int level;
		public int restoreItemCount; //使用幼体蛋恢复灵力数量
		public string icon; //icon

		public Cultivation ()
		{
		}
	}
}
