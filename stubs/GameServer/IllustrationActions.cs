// Stand-in for the game server's handlers of IllustrationService (not the real server): the handbook's pet kinds, from
// the kinds of pet the role has owned.
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterIllustration()
		{
			_handlers["/illustration/pets"] = IllustrationPets;
		}

		/// <summary>The pet's kind is the role's from now on; a kind first owned is told to the client (PetIllustrationNotify).</summary>
		static void Own(Session session, PetDto pet)
		{
			if (session.player.ownedPetKinds.Add(pet.petId))
			{
				session.notifies.Add(Illustration(pet.petId));
			}
		}

		static PetIllustrationNotify Illustration(int petId)
		{
			PetIllustrationNotify n = new PetIllustrationNotify();
			n.id = petId;
			n.status = PetIllustrationNotify.IllustrationStatus_Own;
			return n;
		}

		/// <summary>pets(): the kinds owned, each as owned.</summary>
		GeneralResponse IllustrationPets(Session session, List<object> args)
		{
			Pets(session);
			DataList list = new DataList();
			foreach (int petId in session.player.ownedPetKinds)
			{
				list.items.Add(Illustration(petId));
			}
			return list;
		}
	}
}
