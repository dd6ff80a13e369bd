/*
 * SkillParam subclass that carries two int values, rate1 and rate2.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_22 : SkillParam
	{

		public int rate1;
		public int rate2;
	}
}
