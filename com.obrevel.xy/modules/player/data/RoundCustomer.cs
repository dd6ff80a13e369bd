/*
 * Per-round setting with a round number and lists of rates, skill ids and target select ids.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class RoundCustomer
	{
		public int round;
		public List<int> rates;
		public List<int> skillIds;
		public List<int> targetSelectId;
	}
}
