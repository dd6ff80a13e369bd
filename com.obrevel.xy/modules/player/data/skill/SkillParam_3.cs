/*
 * SkillParam subclass that adds no fields of its own.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_3 : SkillParam
	{
	}
}
