/*
 * SkillParam subclass that carries a formula string and an int rate.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_7 : SkillParam
	{

		public string formula;
		public int rate;
	}
}
