/*
 * Subtype of SkillParam that adds no fields or behavior, so instances carry only what SkillParam
 * defines.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class DefaultSkillParam : SkillParam
	{
	}
}
