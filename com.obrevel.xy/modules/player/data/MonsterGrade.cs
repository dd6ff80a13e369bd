/*
 * Reward row per monster grade with pet experience, experience and silver amounts.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class MonsterGrade
	{
		public int id;
		public int petExp;
		public int exp;
		public int silver;
	}
}
