
/*
 * Carries one nickname string in a GeneralResponse.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class PlayerNickNameDto : cn.gecko.broadcast.GeneralResponse
	{
		public string nickname;
	}
}
