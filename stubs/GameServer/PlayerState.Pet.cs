// Stand-in for the game server's pet records of a role (not the real server): the cage, the lineup, the follow pet.
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Which of the hero's three starter pets (Hero.petId) the role chose when it was made.</summary>
		public int firstPetIndex;
		/// <summary>The pets in the cage, as the client is told of them; null until the cage is first asked for.</summary>
		public List<PetDto> pets;
		public int petCapability;
		/// <summary>The lineup as slots: first[0..2] and bench[0..2] hold a pet's id or null.</summary>
		public string[] firstLineup = new string[3];
		public string[] benchLineup = new string[3];
		public string followPetId;
		public int nextPetNo;
		/// <summary>A pet's rolled qualifications, by its id, waiting to replace its own.</summary>
		public Dictionary<string, PetQualificationDto> petQualifications = new Dictionary<string, PetQualificationDto>();
	}
}
