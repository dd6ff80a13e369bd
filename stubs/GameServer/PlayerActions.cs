// Stand-in for the game server's handlers of PlayerService past the start path (not the real server): renaming the role,
// the offline exp, taking a buff off, and the role's exp, grade and grade titles as the other handlers grant them.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using com.obrevel.xy.modules.journal.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.title;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The StaticConfig row whose value is the rename card's item id (the card's buyPrice in gold pays instead).</summary>
		const int CONFIG_RENAME_CARD = 1258;
		/// <summary>The TraceType rows of a rename and of a GM command.</summary>
		const int TRACE_RENAME = 2;
		const int TRACE_GM = 3;

		void RegisterPlayer()
		{
			_handlers["/player/modify"] = Rename;
			_handlers["/player/convertPlayerId"] = ConvertPlayerId;
			_handlers["/player/receiveFreeExp"] = (s, a) => ReceiveOfflineExp(s, 1);
			_handlers["/player/receiveFree3Exp"] = (s, a) => ReceiveOfflineExp(s, 3);
			_handlers["/player/removeBuff"] = RemoveBuff;
		}

		/// <summary>removeBuff(buffId): takes a running buff off the role and tells it; refused when the role doesn't carry it.</summary>
		GeneralResponse RemoveBuff(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int buffId = Convert.ToInt32(args[0]);
			DateTime until;
			if (!p.buffUntil.TryGetValue(buffId, out until) || until <= DateTime.Now)
			{
				return Error("您没有这个状态");
			}
			p.buffUntil.Remove(buffId);
			PlayerBuffNotify buff = new PlayerBuffNotify();
			buff.buffId = buffId;
			buff.opType = PlayerBuffNotify.PlayerBuffOpType_Remove;
			buff.remainTime = Math.Max((long)(until - DateTime.Now).TotalMilliseconds, 1);
			session.notifies.Add(buff);
			return new SuccessResponse();
		}

		/// <summary>The StaticConfig rows of the offline exp: the factors of the formula, the least minutes off line, the
		/// most minutes paid for, the grade from which there is none.</summary>
		const int CONFIG_OFFLINE_FACTOR = 1474, CONFIG_OFFLINE_CON_TIME = 1482, CONFIG_OFFLINE_MAX_TIME = 1483, CONFIG_OFFLINE_MAX_GRADE = 1484;
		const int TRACE_OFFLINE_EXP = 2307;

		float Factor(int id)
		{
			StaticConfig row = _tables.Row<StaticConfig>(id);
			return row != null ? float.Parse(row.value, System.Globalization.CultureInfo.InvariantCulture) : 0f;
		}

		/// <summary>receiveFreeExp() / receiveFree3Exp(): the exp of the minutes off line, capped (the formula of the client's
		/// window), once; the threefold take costs the gold of those minutes. Refused below the least minutes, from
		/// the top grade, and when the gold is short.</summary>
		GeneralResponse ReceiveOfflineExp(Session session, int times)
		{
			PlayerState p = session.player;
			int minutes = (int)Math.Min(p.offlineMinutes, Factor(CONFIG_OFFLINE_MAX_TIME));
			if (minutes < Factor(CONFIG_OFFLINE_CON_TIME) || p.grade >= Factor(CONFIG_OFFLINE_MAX_GRADE))
			{
				return Error("没有可领取的离线经验");
			}
			double k = Factor(CONFIG_OFFLINE_FACTOR), K = Factor(CONFIG_OFFLINE_FACTOR + 1), E = Factor(CONFIG_OFFLINE_FACTOR + 2), m = Factor(CONFIG_OFFLINE_FACTOR + 3);
			double k2 = Factor(CONFIG_OFFLINE_FACTOR + 4), K2 = Factor(CONFIG_OFFLINE_FACTOR + 5), E2 = Factor(CONFIG_OFFLINE_FACTOR + 6), m2 = Factor(CONFIG_OFFLINE_FACTOR + 7);
			double level = (p.grade - 1) / E2;
			long exp = Math.Max(0, (long)Math.Round((k + (K - k) * Math.Pow(level, E)) * (m + (k2 - m) * Math.Pow(level, K2)) / 60) * 24 * minutes);
			if (times > 1)
			{
				int gold = Math.Max(0, (int)Math.Round(Math.Ceiling(p.grade / 10.0) * minutes / m2 * 2, 0));
				if (p.gold < gold)
				{
					return Error("元宝不足");
				}
				p.gold -= gold;
				session.notifies.Add(Wealth(p, TRACE_OFFLINE_EXP));
			}
			p.offlineMinutes = 0;
			GainExp(session, exp * times, TRACE_OFFLINE_EXP);
			return new SuccessResponse();
		}

		/// <summary>convertPlayerId(nickname): the id of the role of that name; an empty id when nobody holds it.</summary>
		GeneralResponse ConvertPlayerId(Session session, List<object> args)
		{
			PlayerState other = _players.ByName(args.Count > 0 ? args[0] as string : null);
			PlayerIdDto dto = new PlayerIdDto();
			dto.id = other != null ? other.id : string.Empty;
			return dto;
		}

		/// <summary>modify(nickname): takes a free name for the rename card's price in gold; refused when the name is
		/// empty or held, or the gold is short.</summary>
		GeneralResponse Rename(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string nickname = args.Count > 0 ? args[0] as string : null;
			string refused = _players.CheckName(nickname, p);
			if (refused != null)
			{
				return Error(refused);
			}
			StaticConfig config = _tables.Row<StaticConfig>(CONFIG_RENAME_CARD);
			RealItem card = config != null ? _tables.Row<GeneralItem>(int.Parse(config.value)) as RealItem : null;
			int price = card != null ? card.buyPrice : 0;
			if (p.gold < price)
			{
				return Error("元宝不足");
			}
			refused = _players.TakeName(nickname, p);
			if (refused != null)
			{
				return Error(refused);
			}
			p.gold -= price;
			session.notifies.Add(Wealth(p, TRACE_RENAME));
			PlayerUpdateNicknameNotify notify = new PlayerUpdateNicknameNotify();
			notify.playerId = p.id;
			notify.newNickname = nickname;
			session.notifies.Add(notify);
			return new SuccessResponse();
		}

		/// <summary>Adds exp to the role, raising its grade while the ExpGrade row of its grade is filled; pushes the exp
		/// notify, a title notify for each grade title the new grade reaches and a journal notify for the grade Journal rows
		/// it opens.</summary>
		void GainExp(Session session, long exp, int traceTypeId)
		{
			PlayerState p = session.player;
			PlayerExpNotify notify = new PlayerExpNotify();
			notify.oldGrade = p.grade;
			p.exp += exp;
			ExpGrade row;
			while ((row = _tables.Row<ExpGrade>(p.grade)) != null && _tables.Row<ExpGrade>(p.grade + 1) != null && p.exp >= row.needExp)
			{
				p.exp -= row.needExp;
				p.grade++;
			}
			notify.playerId = p.id;
			notify.exp = p.exp;
			notify.grade = p.grade;
			notify.traceTypeId = traceTypeId;
			session.notifies.Add(notify);
			foreach (Title title in _tables.Rows<Title>())
			{
				int grade = GradeOf(title);
				if (grade > notify.oldGrade && grade <= p.grade)
				{
					TitleNotify gained = new TitleNotify();
					gained.playerId = p.id;
					gained.otType = Title.TitleNotifyOpType_Add;
					gained.titleId = title.id;
					gained.title = title;
					session.notifies.Add(gained);
				}
			}
			JournalNotify opened = new JournalNotify();
			opened.journalId = _tables.Rows<Journal>().FindAll(j => j.type == Journal.JournalTypesEnum_Grade && j.param > notify.oldGrade
				&& j.param <= p.grade).ConvertAll(j => j.id);
			if (opened.journalId.Count > 0)
			{
				session.notifies.Add(opened);
			}
		}

		/// <summary>The grade a title of the player-grade logic asks for; 0 for titles of other logics.</summary>
		static int GradeOf(Title title)
		{
			TitleUnlockCondition_1 condition = title.titleUnlockCondition as TitleUnlockCondition_1;
			return condition != null ? condition.playerGrade : 0;
		}

		/// <summary>The titles the role holds: those whose grade it has reached.</summary>
		List<int> TitleIds(PlayerState p)
		{
			return _tables.Rows<Title>().FindAll(t => GradeOf(t) > 0 && GradeOf(t) <= p.grade).ConvertAll(t => t.id);
		}
	}
}
