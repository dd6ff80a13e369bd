using System.Collections.Generic;
using cn.gecko.commons.data;

namespace cn.gecko.player.msg
{
	/// <summary>
	/// Pushed when backpack slots change: updateItems are the slots as they are now, deleteItems
	/// the indexes emptied; traceTypeId says why.
	/// </summary>
	public class PackItemNotify
	{
		public int backpackId;
		public List<PackItemDto> updateItems;
		public List<int> deleteItems;
		public int traceTypeId;

		public PackItemNotify()
		{
		}

		/// <summary>
		/// The TraceType of traceTypeId, from DataCache; null when the table has no such row.
		/// </summary>
		public TraceType traceType
		{
			get
			{
				return DataCache.getDtoByCls<TraceType>(traceTypeId);
			}
		}
	}
}
