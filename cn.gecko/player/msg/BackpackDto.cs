using System.Collections.Generic;
using cn.gecko.broadcast;

namespace cn.gecko.player.msg
{
	/// <summary>
	/// The whole backpack: its filled slots, the slots open now and the most it can open.
	/// </summary>
	public class BackpackDto : GeneralResponse
	{
		public List<PackItemDto> dtos;
		public int capability;
		public int maxCapability;

		public BackpackDto()
		{
		}
	}
}
