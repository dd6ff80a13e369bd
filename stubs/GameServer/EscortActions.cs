// Stand-in for the game server's handlers of EscortService (not the real server): the escort (问途) cargo from the
// EscortTools rows, its refresh to a better cargo for gold, setting off for stamina with the escort buff (1001) that
// slows the hero, and handing it in at the escort's end NPC for silver and exp after the cargo and the role's grade.
// In the escort scene (西山昆仑, SceneMap type 8) another role may rob an escorting one: both lineups fight, and a win
// takes the cargo's rob share off its hand-in.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using com.obrevel.xy.modules.escort.data;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The escort buff, the speed it takes off (the client divides the speed by effect/10000) and the
		/// TraceType row of an escort's silver, stamina and gold.</summary>
		const int BUFF_ESCORT = 1001, ESCORT_SLOW = 12500, TRACE_ESCORT = 25001;
		/// <summary>StaticConfig rows: runs a day (own row), the refresh item whose price in gold a refresh costs.</summary>
		const int CONFIG_ESCORT_TIMES = 25003, CONFIG_ESCORT_REFRESH = 1069;
		/// <summary>The NpcFunction row of the escort's end (the client looks for the NPC holding it).</summary>
		const int NPC_FUNCTION_ESCORT_END = 7;

		void RegisterEscort()
		{
			_handlers["/escort/getEscortDto"] = (s, a) => EscortOf(s.player);
			_handlers["/escort/refershTools"] = EscortRefresh;
			_handlers["/escort/startEscort"] = EscortStart;
			_handlers["/escort/stopEscort"] = EscortStop;
			_handlers["/escort/abandonEscort"] = EscortAbandon;
			_handlers["/escort/rob"] = EscortRob;
		}

		int EscortLeft(PlayerState p)
		{
			if (p.escortDay != DateTime.Today)
			{
				p.escortDay = DateTime.Today;
				p.escortUsed = 0;
			}
			return Math.Max(ConfigInt(CONFIG_ESCORT_TIMES, 0) - p.escortUsed, 0);
		}

		EscortDto EscortOf(PlayerState p)
		{
			EscortDto dto = new EscortDto();
			dto.toolIds = p.escortToolId;
			dto.failAddRate = p.escortFailAddRate;
			dto.lastEscortTimes = EscortLeft(p);
			dto.beRobAmount = p.escortRobbed;
			return dto;
		}

		static bool Escorting(PlayerState p)
		{
			return p.escortUntil > DateTime.Now;
		}

		/// <summary>refershTools(): for the refresh item's price in gold, the next cargo at its success rate plus the chance
		/// added by earlier failures; a failure adds the cargo's failAddRate to that chance.</summary>
		GeneralResponse EscortRefresh(Session session, List<object> args)
		{
			PlayerState p = session.player;
			EscortTools next = _tables.Row<EscortTools>(p.escortToolId + 1);
			if (Escorting(p))
			{
				return Error("您正在问途中");
			}
			if (next == null)
			{
				return Error("问途已经是最高级了");
			}
			RealItem item = _tables.Row<GeneralItem>(ConfigInt(CONFIG_ESCORT_REFRESH, 0)) as RealItem;
			int cost = item != null ? item.buyPrice : 0;
			if (p.gold < cost)
			{
				return Error("元宝不足");
			}
			p.gold -= cost;
			session.notifies.Add(Wealth(p, TRACE_ESCORT));
			if (_random.Next(100) < next.successRate + p.escortFailAddRate)
			{
				p.escortToolId = next.id;
				p.escortFailAddRate = 0;
			}
			else
			{
				EscortTools tool = _tables.Row<EscortTools>(p.escortToolId);
				p.escortFailAddRate += tool != null ? tool.failAddRate : 0;
			}
			return EscortOf(p);
		}

		PlayerBuffNotify EscortBuff(PlayerState p, int opType)
		{
			PlayerBuffNotify buff = new PlayerBuffNotify();
			buff.buffId = BUFF_ESCORT;
			buff.opType = opType;
			buff.effect = ESCORT_SLOW;
			buff.remainTime = Math.Max((long)(p.escortUntil - DateTime.Now).TotalMilliseconds, 0);
			return buff;
		}

		/// <summary>startEscort(isSecure): sets off with the cargo, a run left today and the cargo's stamina; the escort
		/// buff lasts the cargo's escort time.</summary>
		GeneralResponse EscortStart(Session session, List<object> args)
		{
			PlayerState p = session.player;
			EscortTools tool = _tables.Row<EscortTools>(p.escortToolId);
			if (Escorting(p))
			{
				return Error("您正在问途中，无法重复问途");
			}
			if (tool == null || EscortLeft(p) <= 0)
			{
				return Error("今天的问途次数已用完");
			}
			if (p.point < tool.point)
			{
				return Error("体力不足，至少需要" + tool.point + "点体力");
			}
			p.point -= tool.point;
			p.escortUsed++;
			p.escortUntil = DateTime.Now.AddSeconds(tool.excortTime);
			session.notifies.Add(Wealth(p, TRACE_ESCORT));
			session.notifies.Add(EscortBuff(p, PlayerBuffNotify.PlayerBuffOpType_AddOrUpdate));
			GameServerStub.Log("escort " + p.id + " sets off with " + tool.name);
			return new SuccessResponse();
		}

		/// <summary>The escort buff taken off, the run ended.</summary>
		void EscortEnd(Session session, PlayerState p)
		{
			PlayerBuffNotify buff = EscortBuff(p, PlayerBuffNotify.PlayerBuffOpType_Remove);
			// a run handed in or given up is no time-out (remainTime 0 tells the client the time ran out)
			buff.remainTime = Math.Max(buff.remainTime, 1);
			p.escortUntil = DateTime.MinValue;
			p.escortToolId = 1;
			p.escortFailAddRate = 0;
			p.escortRobbed = 0;
			session.notifies.Add(buff);
		}

		/// <summary>stopEscort(): the cargo handed in in time: silver and exp after the cargo's factors and the role's grade.</summary>
		GeneralResponse EscortStop(Session session, List<object> args)
		{
			PlayerState p = session.player;
			EscortTools tool = _tables.Row<EscortTools>(p.escortToolId);
			if (!Escorting(p) || tool == null)
			{
				return Error("您目前没有在押镖");
			}
			if (!_tables.Rows<com.obrevel.xy.modules.scene.data.Npc>().Exists(n => n.sceneId == p.sceneId && n is com.obrevel.xy.modules.scene.data.NpcGeneral
				&& ((com.obrevel.xy.modules.scene.data.NpcGeneral)n).npcFunctionId.Contains(NPC_FUNCTION_ESCORT_END)))
			{
				return Error("请到收镖人处交镖");
			}
			int silver = Math.Max(0, p.grade * tool.sliverFactor1 + tool.sliverFactor2 - p.escortRobbed);
			int exp = p.grade * tool.expFactor1 + tool.expFactor2;
			EscortEnd(session, p);
			p.silver += silver;
			session.notifies.Add(Wealth(p, TRACE_ESCORT));
			GainExp(session, exp, TRACE_ESCORT);
			EscortResultDto result = new EscortResultDto();
			result.success = true;
			result.items = new List<ItemDto> { new ItemDto { itemId = ITEM_SILVER, itemCount = silver }, new ItemDto { itemId = ITEM_EXP, itemCount = exp } };
			return result;
		}

		/// <summary>abandonEscort(): the run given up, without reward.</summary>
		GeneralResponse EscortAbandon(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (!Escorting(p))
			{
				return Error("您目前没有在押镖");
			}
			EscortEnd(session, p);
			return new SuccessResponse();
		}

		/// <summary>rob(playerId): in the escort scene (SceneMap type 8), a role not escorting itself, with the cargo's rob
		/// stamina, robs a role escorting there that has not been robbed on this run: both roles' lineups fight (each round once
		/// both sides have started it, as sparring); the robbed role is told by the fight's video.</summary>
		GeneralResponse EscortRob(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerState target = _players.ById(args.Count > 0 ? args[0] as string : null);
			com.obrevel.xy.modules.scene.data.SceneMap map = _tables.Row<com.obrevel.xy.modules.scene.data.SceneMap>(p.sceneId);
			if (map == null || map.sceneType != com.obrevel.xy.modules.scene.data.SceneMap.SceneType_Escort)
			{
				return Error("只有在地图:西山昆仑 ,才能进行盗途");
			}
			if (target == null || target == p || target.sceneId != p.sceneId || GameServerStub.PlayerOnline(target.nickname) == null)
			{
				return Error("玩家已离开该场景");
			}
			if (Escorting(p))
			{
				return Error("问途中无法进行盗途");
			}
			EscortTools tool = _tables.Row<EscortTools>(target.escortToolId);
			if (!Escorting(target) || tool == null)
			{
				return Error("对方没有在问途");
			}
			if (target.escortRobbed > 0)
			{
				return Error("对方已经被盗过了");
			}
			if (p.point < tool.robPoint)
			{
				return Error("体力不足，至少需要" + tool.robPoint + "点体力");
			}
			if ((p.battle != null && !p.battle.over) || (target.battle != null && !target.battle.over))
			{
				return Error("正在战斗中");
			}
			p.point -= tool.robPoint;
			session.notifies.Add(Wealth(p, TRACE_ESCORT));
			Pets(session);
			PetsOf(target);
			EscortRobPvpGameVideo video = new EscortRobPvpGameVideo();
			StandInBattle battle = new StandInBattle(_tables, video, StandInBattle.Side(p), StandInBattle.Side(target));
			p.battle = target.battle = battle;
			GameServerStub.PushTo(target.id, video);
			GameServerStub.Log("rob " + battle.id + " " + p.id + " robs " + target.id);
			return video;
		}

		/// <summary>The end of a robbery: a robber who won takes the cargo's rob share of its silver (robSilverRate percent), and
		/// the robbed role's hand-in loses its share (beRobSilverRate percent); a robbery lost costs the cargo nothing.</summary>
		void RobOver(StandInBattle battle)
		{
			PlayerState robber = _players.ById(battle.a.playerId), robbed = _players.ById(battle.b.playerId);
			EscortTools tool = robbed != null ? _tables.Row<EscortTools>(robbed.escortToolId) : null;
			if (robber == null || tool == null || battle.winId != robber.id || !Escorting(robbed)) return;
			int silver = robbed.grade * tool.sliverFactor1 + tool.sliverFactor2;
			robbed.escortRobbed = Math.Max(1, silver * tool.beRobSilverRate / 100);
			robber.silver += silver * tool.robSilverRate / 100;
			GameServerStub.PushTo(robber.id, Wealth(robber, TRACE_ESCORT));
		}
	}
}
