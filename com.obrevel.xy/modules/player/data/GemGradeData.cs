/*
 * Per-grade gem row with the next grade, its silver cost and an upgrade rate.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class GemGradeData
	{
		public int id;
		public int nextGrade;
		public int upgradeSilverConsume;
		public int upgradeRate;
	}
}
