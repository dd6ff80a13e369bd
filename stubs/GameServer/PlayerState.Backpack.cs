// Stand-in for the game server's player records (not the real server): the role's bag, its stacks by slot index.
// Other services put items in it and take them out through BagAdd / BagTake / BagTakeAt, and push the notify they return.
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The bag's open slots, and the most it can be expanded to.</summary>
		public int bagCapability = 40;
		public int bagMaxCapability = 120;
		/// <summary>The stacks in the bag; a stack's index is its slot. Equipment and dress stacks carry a uniqueId
		/// (equipment also its EquipmentDto as extra).</summary>
		public readonly List<PackItemDto> bag = new List<PackItemDto>();
		int _nextUniqueId;
		/// <summary>Whether the role has had its start items.</summary>
		public bool bagStarted;

		/// <summary>The stack in slot index, or null.</summary>
		public PackItemDto BagAt(int index)
		{
			return bag.Find(s => s.index == index);
		}

		/// <summary>The stack whose item has this uniqueId (an equipment or a dress), or null.</summary>
		public PackItemDto BagFindUnique(string uniqueId)
		{
			return bag.Find(s => s.uniqueId != null && s.uniqueId == uniqueId);
		}

		/// <summary>How many of the item the bag holds, over all its stacks.</summary>
		public int BagCount(int itemId)
		{
			int n = 0;
			foreach (PackItemDto s in bag) if (s.itemId == itemId) n += s.count;
			return n;
		}

		/// <summary>Slots taken (items that ignore the capacity, as mission items, take none).</summary>
		public int BagUsed(StaticTables tables)
		{
			int n = 0;
			foreach (PackItemDto s in bag)
			{
				GeneralItem item = tables.Row<GeneralItem>(s.itemId);
				if (item == null || !item.ignoreCapacity) n++;
			}
			return n;
		}

		/// <summary>Puts count of the item (a GeneralItem row) in the bag: first on its stacks that have room (maxOverlay),
		/// then in free slots; equipment and dress one a slot, each with its own uniqueId. Nothing is put and null is
		/// returned when it does not all fit (or there is no such item); else the notify of the changed stacks
		/// (into when given, for several changes at once), traceTypeId saying why.</summary>
		public PackItemNotify BagAdd(StaticTables tables, int itemId, int count, int traceTypeId, PackItemNotify into = null)
		{
			RealItem item = tables.Row<GeneralItem>(itemId) as RealItem;
			if (item == null || count <= 0) return null;
			bool unique = item is Equipment || item is DressProp;
			int overlay = unique || item.maxOverlay < 1 ? 1 : item.maxOverlay;
			int room = 0;
			if (!unique)
			{
				foreach (PackItemDto s in bag) if (s.itemId == itemId) room += overlay - s.count;
			}
			int free = item.ignoreCapacity ? count : bagCapability - BagUsed(tables);
			if (room + (long)free * overlay < count) return null;
			PackItemNotify notify = into ?? NewNotify(traceTypeId);
			int left = count;
			if (!unique)
			{
				foreach (PackItemDto s in bag)
				{
					if (left == 0) break;
					if (s.itemId != itemId || s.count >= overlay) continue;
					int put = System.Math.Min(left, overlay - s.count);
					s.count += put;
					left -= put;
					Changed(notify, s);
				}
			}
			while (left > 0)
			{
				PackItemDto s = new PackItemDto();
				s.index = FreeSlot();
				s.itemId = itemId;
				s.count = System.Math.Min(left, overlay);
				s.bindType = item.bindType;
				if (unique)
				{
					s.uniqueId = id + "-" + (++_nextUniqueId);
				}
				if (item is Equipment)
				{
					s.extra = NewEquipment(s.uniqueId, (Equipment)item);
				}
				left -= s.count;
				bag.Add(s);
				Changed(notify, s);
			}
			return notify;
		}

		/// <summary>Takes count of the item from its stacks (the first slots first); null (nothing taken) when the bag
		/// holds fewer; else the notify of the changed and emptied stacks.</summary>
		public PackItemNotify BagTake(int itemId, int count, int traceTypeId, PackItemNotify into = null)
		{
			if (count <= 0 || BagCount(itemId) < count) return null;
			PackItemNotify notify = into ?? NewNotify(traceTypeId);
			bag.Sort((a, b) => a.index.CompareTo(b.index));
			foreach (PackItemDto s in bag.ToArray())
			{
				if (count == 0) break;
				if (s.itemId != itemId) continue;
				int take = System.Math.Min(count, s.count);
				count -= take;
				TakeFrom(notify, s, take);
			}
			return notify;
		}

		/// <summary>Takes count from the stack in slot index; null (nothing taken) when it holds fewer.</summary>
		public PackItemNotify BagTakeAt(int index, int count, int traceTypeId, PackItemNotify into = null)
		{
			PackItemDto s = BagAt(index);
			if (s == null || count <= 0 || s.count < count) return null;
			PackItemNotify notify = into ?? NewNotify(traceTypeId);
			TakeFrom(notify, s, count);
			return notify;
		}

		void TakeFrom(PackItemNotify notify, PackItemDto s, int count)
		{
			s.count -= count;
			if (s.count > 0)
			{
				Changed(notify, s);
				return;
			}
			bag.Remove(s);
			notify.updateItems.RemoveAll(u => u.index == s.index);
			notify.deleteItems.Add(s.index);
		}

		/// <summary>Copies of the stacks, to put back with BagRestore when a change that took or added some is refused.</summary>
		public List<PackItemDto> BagSnapshot()
		{
			return bag.ConvertAll(BagCopy);
		}

		public void BagRestore(List<PackItemDto> snapshot)
		{
			bag.Clear();
			bag.AddRange(snapshot);
		}

		int FreeSlot()
		{
			int index = 0;
			while (BagAt(index) != null) index++;
			return index;
		}

		static PackItemNotify NewNotify(int traceTypeId)
		{
			PackItemNotify notify = new PackItemNotify();
			notify.updateItems = new List<PackItemDto>();
			notify.deleteItems = new List<int>();
			notify.traceTypeId = traceTypeId;
			return notify;
		}

		/// <summary>The stack goes in the notify as it is now (a copy: the client keeps what it is sent).</summary>
		static void Changed(PackItemNotify notify, PackItemDto s)
		{
			notify.updateItems.RemoveAll(u => u.index == s.index);
			notify.deleteItems.Remove(s.index);
			notify.updateItems.Add(BagCopy(s));
		}

		/// <summary>A copy of the stack to send.</summary>
		public static PackItemDto BagCopy(PackItemDto s)
		{
			PackItemDto c = new PackItemDto();
			c.index = s.index;
			c.count = s.count;
			c.itemId = s.itemId;
			c.bindType = s.bindType;
			c.uniqueId = s.uniqueId;
			c.extra = s.extra;
			c.expireAt = s.expireAt;
			return c;
		}

		/// <summary>A new piece of equipment: no star, no gems, its part's fewest holes.</summary>
		static EquipmentDto NewEquipment(string uniqueId, Equipment row)
		{
			EquipmentDto e = new EquipmentDto();
			e.uniqueId = uniqueId;
			e.equipmentId = row.id;
			e.equipmentExtraDto = new EquipmentExtraDto();
			e.equipmentExtraDto.extraPropertyList = new List<ExtraPropertyDto>();
			e.equipmentExtraDto.embedGemList = new List<EmbedGemProertyDto>();
			e.equipmentExtraDto.holeCount = row.minPartHole;
			return e;
		}
	}
}
