/*
 * SkillParam subclass that carries two formula strings, formula1 and formula2.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_21 : SkillParam
	{

		public string formula1;
		public string formula2;
	}
}
