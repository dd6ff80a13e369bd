// Stand-in for the game server's player records (not the real server): what the tower handlers keep of a role.
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Tower attempts left today, and those bought today.</summary>
		public int towerRemain = TowerDaily;
		public int towerBought;
		/// <summary>Best floor reached, easy [0] and hard [1].</summary>
		public int[] towerTop = new int[2];
		/// <summary>The run in progress: its difficulty and floor (0: none).</summary>
		public int towerDifficulty;
		public int towerId;
		/// <summary>TowerDto.TowerState_*: the mop-up's state, when it began, the floor it began on and where it ends.</summary>
		public int towerState;
		public DateTime towerAutoStart;
		public int towerAutoFrom;
		public int towerAutoTo;
		/// <summary>What the mop-up has won and not yet shown.</summary>
		public List<ItemDto> towerReport = new List<ItemDto>();
		/// <summary>Pushes the mop-up's floors as their time comes up.</summary>
		public System.Threading.Timer towerTimer;

		/// <summary>Attempts a day.</summary>
		public const int TowerDaily = 3;
	}
}
