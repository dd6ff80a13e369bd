/*
 * Authcode channel record with only id, name and desc fields.
 */
namespace com.obrevel.xy.modules.player.data.authcode
{
	public class AuthcodeChannel
	{
		public int id;
		public string name;
		public string desc;
	}
}
