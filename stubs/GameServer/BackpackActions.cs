// Stand-in for the game server's BackpackService handlers (not the real server): the role's bag, as its state holds it.
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterBackpackService()
		{
			_handlers["/backpack/getBackpack"] = GetBackpack;
		}

		/// <summary>getBackpack(): the bag's open slots and its items (none yet).</summary>
		GeneralResponse GetBackpack(Session session, List<object> args)
		{
			BackpackDto dto = new BackpackDto();
			dto.capability = session.player.bagCapability;
			dto.maxCapability = PlayerState.MAX_BAG_CAPABILITY;
			dto.dtos = new List<PackItemDto>();
			return dto;
		}
	}
}
