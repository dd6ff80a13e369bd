// Stand-in for the game server's handlers of TreasureService and of using a treasure map (not the real server).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.treasure.data;
using com.obrevel.xy.modules.treasure.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The StaticConfig row whose value is the eye stone's item id (a dig from anywhere).</summary>
		const int CONFIG_EYE_STONE = 1116;
		const int TRACE_TREASURE = 2308;

		void RegisterTreasure()
		{
			_handlers["/treasure/getTreasures"] = GetTreasures;
			_handlers["/treasure/digTreasure"] = DigTreasure;
			_handlers["/treasure/shortCut"] = TreasureShortCut;
		}

		/// <summary>getTreasures(): the maps in use and where they lead.</summary>
		GeneralResponse GetTreasures(Session session, List<object> args)
		{
			PlayerTreasuresDto dto = new PlayerTreasuresDto();
			dto.playerTreasures = new List<PlayerTreasureDto>();
			foreach (KeyValuePair<string, int> t in session.player.treasures)
			{
				dto.playerTreasures.Add(new PlayerTreasureDto { packItemUniqueId = t.Key, treasureId = t.Value });
			}
			return dto;
		}

		/// <summary>Using a treasure map (apply of a PropsParam_31 prop): the map stays in the bag and leads to a treasure
		/// of its grade type, drawn once (the stack gets a number of its own); the role is told where.</summary>
		GeneralResponse UseTreasureMap(Session session, PackItemDto stack, PropsParam_31 param)
		{
			PlayerState p = session.player;
			int treasureId;
			if (stack.uniqueId == null || !p.treasures.TryGetValue(stack.uniqueId, out treasureId))
			{
				List<Treasure> rows = _tables.Rows<Treasure>().FindAll(t => t.gradeType == param.gradeType);
				if (rows.Count == 0)
				{
					return Error("藏宝图无效");
				}
				treasureId = rows[_random.Next(rows.Count)].id;
				if (stack.uniqueId == null)
				{
					stack.uniqueId = (long.Parse(p.id) * 100000 + ++p.treasureSerial).ToString();
					PackItemNotify changed = new PackItemNotify { updateItems = new List<PackItemDto> { PlayerState.BagCopy(stack) }, deleteItems = new List<int>(), traceTypeId = TRACE_TREASURE };
					session.notifies.Add(changed);
				}
				p.treasures[stack.uniqueId] = treasureId;
			}
			session.notifies.Add(new PlayerTreasureDto { packItemUniqueId = stack.uniqueId, treasureId = treasureId });
			return new SuccessResponse();
		}

		/// <summary>digTreasure(uniqueId, x, z): at the map's treasure (its scene, within its radius) the map is used up and
		/// the treasure found: an event of the row's by their rates (1 safe: the FallItem row of the treasure's id is given).</summary>
		GeneralResponse DigTreasure(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Treasure treasure;
			PackItemDto stack;
			GeneralResponse refused = TreasureInUse(p, args[0] as string, out treasure, out stack);
			if (refused != null)
			{
				return refused;
			}
			double dx = Convert.ToInt32(args[1]) - treasure.x, dz = Convert.ToInt32(args[2]) - treasure.y;
			if (p.sceneId != treasure.sceneId || dx * dx + dz * dz > (double)treasure.radius * treasure.radius)
			{
				return Error("这里没有宝藏");
			}
			return FindTreasure(session, treasure, stack, null);
		}

		/// <summary>shortCut(uniqueId): an eye stone digs the map's treasure from anywhere; refused without one.</summary>
		GeneralResponse TreasureShortCut(Session session, List<object> args)
		{
			PlayerState p = session.player;
			Treasure treasure;
			PackItemDto stack;
			GeneralResponse refused = TreasureInUse(p, args[0] as string, out treasure, out stack);
			if (refused != null)
			{
				return refused;
			}
			cn.gecko.commons.data.StaticConfig config = _tables.Row<cn.gecko.commons.data.StaticConfig>(CONFIG_EYE_STONE);
			int eyeStone = config != null ? int.Parse(config.value) : 0;
			if (p.BagCount(eyeStone) == 0)
			{
				return Error("需要天眼石");
			}
			return FindTreasure(session, treasure, stack, eyeStone);
		}

		GeneralResponse TreasureInUse(PlayerState p, string uniqueId, out Treasure treasure, out PackItemDto stack)
		{
			int treasureId;
			treasure = null;
			stack = uniqueId != null ? p.BagFindUnique(uniqueId) : null;
			if (stack == null || !p.treasures.TryGetValue(uniqueId, out treasureId) || (treasure = _tables.Row<Treasure>(treasureId)) == null)
			{
				return Error("藏宝图无效");
			}
			return null;
		}

		GeneralResponse FindTreasure(Session session, Treasure treasure, PackItemDto stack, int? eyeStone)
		{
			PlayerState p = session.player;
			int type = 0;
			int roll = _random.Next(10000), sum = 0;
			for (int i = 0; treasure.eventId != null && i < treasure.eventId.Count; i++)
			{
				sum += treasure.eventRate[i];
				if (roll < sum) { type = treasure.eventId[i]; break; }
			}
			List<PackItemDto> before = p.BagSnapshot();
			PackItemNotify taken = p.BagTakeAt(stack.index, 1, TRACE_TREASURE);
			if (eyeStone != null) p.BagTake(eyeStone.Value, 1, TRACE_TREASURE, taken);
			if (type == 1)
			{
				com.obrevel.xy.modules.player.data.FallItem fall = _tables.Row<com.obrevel.xy.modules.player.data.FallItem>(treasure.id);
				GeneralResponse full = fall != null ? GiveItems(session, fall.itemId, fall.itemCount, TRACE_TREASURE) : null;
				if (full != null)
				{
					p.BagRestore(before);
					return full;
				}
			}
			p.treasures.Remove(stack.uniqueId);
			session.notifies.Insert(0, taken);
			return new TreasureResultDto { type = type };
		}
	}
}
