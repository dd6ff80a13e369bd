/*
 * Drop group with a description, fallItemId and fallItemRate lists, a refreshable flag and fee,
 * and draw price ids.
 */
using System;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data {
	public class FallGroup {
		public int id;
		public String description;
		public List<int> fallItemId;
		public List<int> fallItemRate;
		public bool refreshable;
		public int refreshFee;
		public List<int> drawPrices;
	}
}
