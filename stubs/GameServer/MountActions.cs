// Stand-in for the game server's handlers of MountService (not the real server): riding a kind of pet the role has owned,
// from the PetMount table (the first ride of a kind costs its ridePrice in gold).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mount.dto;
using com.obrevel.xy.modules.pet.data;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The TraceType row (StaticData/TraceType.json) of gold gone on a first ride.</summary>
		const int TRACE_FIRST_RIDE = 3202;

		void RegisterMount()
		{
			_handlers["/mount/rideOn"] = RideOn;
			_handlers["/mount/rideOff"] = RideOff;
		}

		/// <summary>The role's mounts as the scene tells of it.</summary>
		static PlayerMountDto Mount(PlayerState p)
		{
			PlayerMountDto dto = new PlayerMountDto();
			dto.ridingPetId = p.ridingPetId;
			dto.riddenPetIds = new List<int>(p.riddenPetIds);
			return dto;
		}

		/// <summary>rideOn(petId): a PetMount kind the role has owned; the first ride of it costs its price.</summary>
		GeneralResponse RideOn(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Pets(session);
			int petId = args.Count > 0 ? Convert.ToInt32(args[0]) : 0;
			PetMount mount = _tables.Row<PetMount>(petId);
			if (mount == null)
			{
				return Error("该妖灵不能骑乘");
			}
			if (!p.ownedPetKinds.Contains(petId))
			{
				return Error("您尚未获得该妖灵");
			}
			if (!p.riddenPetIds.Contains(petId))
			{
				if (p.gold < mount.ridePrice)
				{
					return Error("元宝不足");
				}
				if (mount.ridePrice > 0)
				{
					p.gold -= mount.ridePrice;
					session.notifies.Add(Wealth(p, TRACE_FIRST_RIDE));
				}
				p.riddenPetIds.Add(petId);
			}
			p.ridingPetId = petId;
			return new SuccessResponse();
		}

		/// <summary>rideOff(): off the pet ridden.</summary>
		GeneralResponse RideOff(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.ridingPetId == 0)
			{
				return Error("您没有骑乘妖灵");
			}
			p.ridingPetId = 0;
			return new SuccessResponse();
		}
	}
}
