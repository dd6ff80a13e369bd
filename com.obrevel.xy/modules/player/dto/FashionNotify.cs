
/*
 * Reports a fashion change by player fashion id, operation type and mount id.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class FashionNotify
	{
		public string playerFashionId;

		public int opType;

		public int mountId;
	}
}
