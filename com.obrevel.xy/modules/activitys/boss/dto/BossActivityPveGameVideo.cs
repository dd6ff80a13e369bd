/*
 * Declares BossActivityPveGameVideo as a PveGameVideo subclass that adds no members.
 */
using com.obrevel.xy.modules.scene.model;
namespace com.obrevel.xy.modules.activitys.boss.dto
{
	public class BossActivityPveGameVideo : PveGameVideo
	{
	}
}
