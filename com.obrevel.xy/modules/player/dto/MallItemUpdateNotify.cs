
/*
 * Reports the residueNum now left for one mall item.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class MallItemUpdateNotify
	{
		public int mallItemId;

		public int residueNum;
	}
}
