
/*
 * Base notice holding only a type number; TextNotify adds content text.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class SystemNotify
	{
		public int type;
	}
}
