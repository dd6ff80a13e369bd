/*
 * SkillParam subclass that carries a single formula string.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_20 : SkillParam
	{

		public string formula;
	}
}
