// Stand-in for the game server's handlers of PvpService (not the real server): the next round of a battle between two
// roles (an arena challenge, a cross-server match), played by StandInBattle from the role's commands and pushed as a notify, as the PvP
// client waits for it; the round that ends it carries both roles' report.
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.challenge.model;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterPvp()
		{
			_handlers["/pvp/start"] = PvpStart;
		}

		/// <summary>start(gameId): the next round, pushed after the answer.</summary>
		GeneralResponse PvpStart(Session session, List<object> args)
		{
			PlayerState p = session.player;
			StandInBattle battle = Battle(p, args);
			if (battle == null || !(battle.video is com.obrevel.xy.modules.scene.model.PvpGameVideo))
			{
				return Error("战斗已结束");
			}
			GameVideoRound round = battle.NextRound();
			if (battle.over)
			{
				round.actions.Add(PvpReport(p, battle));
			}
			session.notifies.Add(round);
			return new SuccessResponse();
		}

		/// <summary>Both sides' reports; an arena fight carries the rank the role holds after it.</summary>
		GameReport PvpReport(PlayerState p, StandInBattle battle)
		{
			int rank = battle.video is ChallengeGameVideo ? ChallengeOver(p, battle) : 0;
			if (battle.video is com.obrevel.xy.modules.cross.dto.CrossPvpGameVideo) CrossOver(p, battle);
			GameReport report = new GameReport();
			report.reports = new List<PlayerGameReport>();
			foreach (ContingentDto side in new[] { battle.a, battle.b })
			{
				PlayerGameReport one = new PlayerGameReport();
				one.playerDto = new ShortXYPlayerDto { id = side.playerId, nickname = side.nickname, grade = side.grade, gender = side.gender };
				one.items = new List<ItemDto>();
				one.petIds = new List<int>();
				one.playerPetIds = new List<string>();
				if (side == battle.a) one.challengeRank = rank;
				report.reports.Add(one);
			}
			p.battle = null;
			GameServerStub.Log("battle " + battle.id + " over, winner " + battle.winId);
			return report;
		}
	}
}
