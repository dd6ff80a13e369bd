// Stand-in for the game server's handlers of PetDrawService (not the real server): the pet-draw screen's free draws and
// paid draws, from the PetCallPlatform table; a drawn pet joins the cage (PetAddNotify).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row (StaticData/TraceType.json) of pets and gold gone in a draw.</summary>
		const int TRACE_PET_CALL = 3201;

		void RegisterPetDraw()
		{
			_handlers["/petDraw/enter"] = PetDrawEnter;
			_handlers["/petDraw/call"] = PetCall;
			_handlers["/petDraw/exit"] = (s, a) => new SuccessResponse();
		}

		/// <summary>The free draws the platform has left today (PetCallPlatform.defaultFreeTimes less those used).</summary>
		static int FreeLeft(PlayerState p, PetCallPlatform platform)
		{
			if (p.petCallDay != DateTime.Today)
			{
				p.petCallDay = DateTime.Today;
				p.petCallFreeUsed.Clear();
			}
			int used;
			p.petCallFreeUsed.TryGetValue(platform.id, out used);
			return Math.Max(platform.defaultFreeTimes - used, 0);
		}

		/// <summary>enter(): the free draws left of the normal (1) and advanced (2) platforms.</summary>
		GeneralResponse PetDrawEnter(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerPetDrawDto dto = new PlayerPetDrawDto();
			dto.petDrawInfo = new PetDrawDto();
			PetCallPlatform normal = _tables.Row<PetCallPlatform>(1);
			PetCallPlatform advance = _tables.Row<PetCallPlatform>(2);
			dto.normalRemainFreeTimes = normal != null ? FreeLeft(p, normal) : 0;
			dto.advanceRemainFreeTimes = advance != null ? FreeLeft(p, advance) : 0;
			return dto;
		}

		/// <summary>call(platformId): one pet of the platform's pool (ten on the ten-draw platform 3), for a free draw left
		/// today or else the platform's price in gold; the cage must hold them.</summary>
		GeneralResponse PetCall(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PetCallPlatform platform = _tables.Row<PetCallPlatform>(args.Count > 0 ? Convert.ToInt32(args[0]) : 0);
			if (platform == null || platform.petIds == null || platform.petIds.Count == 0)
			{
				return Error("没有这个召唤台");
			}
			List<PetDto> pets = Pets(session);
			int count = platform.id == 3 ? 10 : 1;
			if (pets.Count + count > p.petCapability)
			{
				return Error("妖笼空间不足");
			}
			bool free = FreeLeft(p, platform) > 0;
			if (!free)
			{
				if (p.gold < platform.param)
				{
					return Error("元宝不足");
				}
				p.gold -= platform.param;
				session.notifies.Add(Wealth(p, TRACE_PET_CALL));
			}
			else
			{
				int used;
				p.petCallFreeUsed.TryGetValue(platform.id, out used);
				p.petCallFreeUsed[platform.id] = used + 1;
			}
			PetCallResultDto result = new PetCallResultDto();
			result.petItems = new List<PetItem>();
			PetAddNotify add = new PetAddNotify();
			add.pets = new List<PetDto>();
			add.lineupPets = new List<SimpleLineupPetDto>();
			add.traceTypeId = TRACE_PET_CALL;
			for (int i = 0; i < count; i++)
			{
				PetDto pet = NewPet(p, _tables.Row<Pet>(platform.petIds[_random.Next(platform.petIds.Count)]));
				if (pet == null) continue;
				pets.Add(pet);
				Own(session, pet);
				add.pets.Add(pet);
				PetItem item = new PetItem();
				item.petId = pet.petId;
				item.petCount = 1;
				result.petItems.Add(item);
			}
			result.remainFreeTimes = FreeLeft(p, platform);
			session.notifies.Add(add);
			return result;
		}
	}
}
