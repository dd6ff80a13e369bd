// Stand-in for the game server's handlers of DressService (not the real server): putting on and taking off dress.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>TraceType row: dress put on or taken off.</summary>
		const int TRACE_DRESS = 2104;

		void RegisterDress()
		{
			_handlers["/dress/dressOn"] = DressOn;
			_handlers["/dress/dressOff"] = DressOff;
		}

		/// <summary>dressOn(index): the dress in that bag slot is worn on its part; what that part wore goes back in the bag.</summary>
		GeneralResponse DressOn(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int index;
			PackItemDto stack = int.TryParse(args[0] as string, out index) ? p.BagAt(index) : null;
			DressProp prop = stack != null ? _tables.Row<GeneralItem>(stack.itemId) as DressProp : null;
			if (prop == null)
			{
				return Error("这不是时装");
			}
			Dress dress = _tables.Row<Dress>(prop.dressId);
			if (dress == null)
			{
				return Error("时装不存在");
			}
			List<PackItemDto> before = p.BagSnapshot();
			PackItemNotify notify = p.BagTakeAt(index, stack.count, TRACE_DRESS);
			DressDto worn = p.dresses.Find(d => d.part == dress.part);
			if (worn != null)
			{
				if (p.BagAdd(_tables, worn.dressPropId, 1, TRACE_DRESS, notify) == null)
				{
					p.BagRestore(before);
					return Error("背包已满，请先整理背包");
				}
				// the one put back keeps its own uniqueId and time
				PackItemDto back = p.bag[p.bag.Count - 1];
				back.uniqueId = worn.uniqueId;
				back.expireAt = worn.expireAt;
				notify.updateItems[notify.updateItems.Count - 1] = PlayerState.BagCopy(back);
				p.dresses.Remove(worn);
			}
			DressDto on = new DressDto();
			on.uniqueId = stack.uniqueId;
			on.dressPropId = stack.itemId;
			on.part = dress.part;
			on.expireAt = stack.expireAt;
			p.dresses.Add(on);
			session.notifies.Add(notify);
			return new SuccessResponse();
		}

		/// <summary>dressOff(uniqueIds): the worn dress so named (comma separated) go back in the bag; refused when it is full.</summary>
		GeneralResponse DressOff(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string[] ids = (args[0] as string ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			List<PackItemDto> before = p.BagSnapshot();
			PackItemNotify notify = null;
			List<DressDto> off = new List<DressDto>();
			foreach (string id in ids)
			{
				DressDto worn = p.dresses.Find(d => d.uniqueId == id);
				if (worn == null)
				{
					p.BagRestore(before);
					return Error("没有穿着这件时装");
				}
				PackItemNotify added = p.BagAdd(_tables, worn.dressPropId, 1, TRACE_DRESS, notify);
				if (added == null)
				{
					p.BagRestore(before);
					return Error("背包已满，请先整理背包");
				}
				notify = added;
				PackItemDto back = p.bag[p.bag.Count - 1];
				back.uniqueId = worn.uniqueId;
				back.expireAt = worn.expireAt;
				notify.updateItems[notify.updateItems.Count - 1] = PlayerState.BagCopy(back);
				off.Add(worn);
			}
			if (notify == null)
			{
				return Error("没有穿着这件时装");
			}
			foreach (DressDto worn in off) p.dresses.Remove(worn);
			session.notifies.Add(notify);
			return new SuccessResponse();
		}
	}
}
