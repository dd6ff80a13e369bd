/*
 * SkillParam with a formula, count, buffId and round values.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_8 : SkillParam
	{

		public string formula;
		public int count;
		public int buffId;
		public int round;
	}
}
