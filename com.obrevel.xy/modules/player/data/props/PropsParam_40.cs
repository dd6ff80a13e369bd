/*
 * Extends PropsParam_38, so it inherits fallItemId, and adds parallel needItemId and needItemCount
 * lists.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_40 : PropsParam_38
	{
		public List<int> needItemId;
		public List<int> needItemCount;
	}
}
