
/*
 * Carries two deposit totals, depositTotal and newDepositTotal, as plain integers.
 */
namespace com.obrevel.xy.modules.player.dto
{
	public class DepositNotify
	{
		public int depositTotal;

		public int newDepositTotal;
	}
}
