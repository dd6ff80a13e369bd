/*
 * Per-level row with the required experience as a long, point limits, a friend limit and a
 * challenge experience factor.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class ExpGrade
	{
		public int id;
		public long needExp;
		public int maxPoint;
		public int talentPoint;
		public int maxFriendCount;
		public float challengeExpFactor;	
	}
}
