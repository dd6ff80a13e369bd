// Stand-in for the game server's handler of GmService (not the real server): the test window's GM commands
// ("#command arg ..."), each applied to the role's state with the notify the client listens to.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterGm()
		{
			_handlers["/gm/execute"] = Gm;
		}

		/// <summary>execute(command): "#add_gold count", "#add_silver count", "#add_copper count", "#add_point count",
		/// "#add_player_exp exp", "#add_pet id count", "#add_item id count"; refused when unknown or its number is not one.</summary>
		GeneralResponse Gm(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string[] words = (args.Count > 0 ? args[0] as string ?? string.Empty : string.Empty).Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int count;
			if (words.Length == 3 && words[0] == "#add_pet")
			{
				return GmAddPet(session, words);
			}
			if (words.Length == 3 && words[0] == "#add_item")
			{
				int itemId, itemCount;
				if (!int.TryParse(words[1], out itemId) || !int.TryParse(words[2], out itemCount))
				{
					return Error("GM命令格式错误");
				}
				cn.gecko.player.msg.PackItemNotify bag = p.BagAdd(_tables, itemId, itemCount, TRACE_GM);
				if (bag == null)
				{
					return Error("背包已满，请先整理背包");
				}
				session.notifies.Add(bag);
				return new SuccessResponse();
			}
			if (words.Length != 2 || !int.TryParse(words[1], out count))
			{
				return Error("GM命令格式错误");
			}
			switch (words[0])
			{
				case "#add_gold": p.gold += count; break;
				case "#add_silver": p.silver += count; break;
				case "#add_copper": p.copper += count; break;
				case "#add_point": p.point += count; break;
				case "#add_player_exp":
					GainExp(session, count, TRACE_GM);
					return new SuccessResponse();
				default:
					return Error("未知GM命令 " + words[0]);
			}
			session.notifies.Add(Wealth(p, TRACE_GM));
			return new SuccessResponse();
		}

		/// <summary>"#add_pet id count": count new pets of the Pet row into the cage (PetAddNotify), within its room.</summary>
		GeneralResponse GmAddPet(Session session, string[] words)
		{
			int petId, count;
			com.obrevel.xy.modules.pet.data.Pet row = int.TryParse(words[1], out petId) ? _tables.Row<com.obrevel.xy.modules.pet.data.Pet>(petId) : null;
			if (row == null || !int.TryParse(words[2], out count) || count < 1)
			{
				return Error("GM命令格式错误");
			}
			List<com.obrevel.xy.modules.pet.dto.PetDto> pets = Pets(session);
			if (pets.Count + count > session.player.petCapability)
			{
				return Error("妖笼空间不足");
			}
			com.obrevel.xy.modules.pet.dto.PetAddNotify add = new com.obrevel.xy.modules.pet.dto.PetAddNotify();
			add.pets = new List<com.obrevel.xy.modules.pet.dto.PetDto>();
			add.lineupPets = new List<com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto>();
			add.traceTypeId = TRACE_GM;
			for (int i = 0; i < count; i++)
			{
				com.obrevel.xy.modules.pet.dto.PetDto pet = NewPet(session.player, row);
				pets.Add(pet);
				Own(session, pet);
				add.pets.Add(pet);
			}
			session.notifies.Add(add);
			return new SuccessResponse();
		}
	}
}
