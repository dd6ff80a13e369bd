// Stand-in for the game server's player records (not the real server): the dress the role wears, one a part.
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The worn dress stacks (taken out of the bag), each with the part its Dress row names.</summary>
		public readonly List<DressDto> dresses = new List<DressDto>();

		/// <summary>What the role wears, as the player's DTOs carry it.</summary>
		public PlayerDressDto DressDto()
		{
			PlayerDressDto dto = new PlayerDressDto();
			dto.dress = new List<DressDto>(dresses);
			return dto;
		}
	}
}
