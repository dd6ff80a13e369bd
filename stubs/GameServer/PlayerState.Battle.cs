// Stand-in for the game server's battle records of a role (not the real server): the pets it fights with and the battle it is in.
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Pet ids (Pet rows) of the role's lineup, front row first; empty until the role has pets of its own
		/// (then the first pet of its hero fights).</summary>
		public List<int> lineupPetIds = new List<int>();
		/// <summary>Pets caught in battle (Pet row ids), in the order caught.</summary>
		public List<int> caughtPetIds = new List<int>();
		/// <summary>The battle the role is in, or null.</summary>
		public StandInBattle battle;

		/// <summary>The lineup as the client holds it: one pet a place of the front row, named as its soldier in battle.</summary>
		public LineupDto LineupDto()
		{
			LineupDto dto = new LineupDto();
			dto.first = new List<LineupPetDto>();
			dto.bench = new List<LineupPetDto>();
			for (int i = 0; i < lineupPetIds.Count; i++)
			{
				LineupPetDto pet = new LineupPetDto();
				pet.position = i + 1;
				pet.petDto = new PetDto();
				pet.petDto.id = id + "-" + i;
				pet.petDto.petId = lineupPetIds[i];
				dto.first.Add(pet);
			}
			return dto;
		}
	}
}
