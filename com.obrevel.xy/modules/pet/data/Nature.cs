/*
 * Configuration row of seven integer coefficients, one per combat stat, grouped under a single id.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class Nature
	{
		public int id;
		public int phyAttack; //对力量的培养系数
		public int phyDefense;
		public int magicAttack;
		public int magicDefense;
		public int treat;
		public int hp;
		public int speed; //对敏捷的培养系数

		public Nature ()
		{
		}
	}
}
