/*
 * SkillParam subclass that carries a single int rate value.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_12 : SkillParam
	{
		public int rate;
	}
}
