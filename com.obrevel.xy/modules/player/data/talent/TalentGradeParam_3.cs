

/*
 * TalentGradeParam with buffId, round, probability, effect and failedEffect ints.
 */
namespace com.obrevel.xy.modules.player.data.talent
{
	public class TalentGradeParam_3 : TalentGradeParam
	{

		public int buffId;
		public int round;
		public int probability;
		public int effect;
		public int failedEffect;
	}
}
