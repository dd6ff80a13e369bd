/*
 * Authcode type record with an itemId and general and unique flags.
 */
namespace com.obrevel.xy.modules.player.data.authcode
{
	public class AuthcodeType
	{
		public int id;
		public int type;
		public string name;
		public int itemId;
		public string desc;
		public bool general;
		public bool unique;
	}
}
