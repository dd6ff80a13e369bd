
/*
 * Carries one grade value in a GeneralResponse.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerGradeRewardDto : cn.gecko.broadcast.GeneralResponse
	{
		public int grade;
	}
}
