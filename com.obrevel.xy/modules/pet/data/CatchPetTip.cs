/*
 * Configuration row pairing a minimum success rate with tip text.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class CatchPetTip
	{
		public int id;
		public int minSuccessRate; //抓宠触发条件
		public string description; //文本内容

		public CatchPetTip ()
		{
		}
	}
}
