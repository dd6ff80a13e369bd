/*
 * SkillParam subclass that carries a single buffId and a round.
 */
namespace com.obrevel.xy.modules.player.data.skill
{
	public class SkillParam_17 : SkillParam
	{

		public int buffId;
		public int round;
	}
}
