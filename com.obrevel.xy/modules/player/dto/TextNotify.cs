
/*
 * Adds a content string to the type number inherited from SystemNotify.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class TextNotify : com.obrevel.xy.modules.player.dto.SystemNotify
	{
		public string content;
	}
}
