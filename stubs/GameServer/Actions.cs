// Stand-in for the game server's request handlers (not the real server): one handler per action the client's start
// path sends (login, role creation, static data, entering a scene), answered from the request and PlayerStore. The other
// services' handlers stand one file a service (<Service>Actions.cs), each adding its own in a method named Register<Service>.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mount.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		static readonly string[] s_Surnames = { "李", "王", "张", "刘", "陈", "杨", "赵", "周" };
		static readonly string[] s_FemaleNames = { "月", "雪", "灵儿", "紫烟", "清荷", "若兰" };
		static readonly string[] s_MaleNames = { "云", "风", "天行", "逍遥", "长空", "子墨" };

		/// <summary>The TraceType row (StaticData/TraceType.json) of the silver a new role is given.</summary>
		const int TRACE_CREATE_ROLE = 1;

		readonly StaticTables _tables;
		readonly PlayerStore _players;
		readonly Dictionary<string, Func<Session, List<object>, GeneralResponse>> _handlers = new Dictionary<string, Func<Session, List<object>, GeneralResponse>>();
		readonly Random _random = new Random();

		public Actions(StaticTables tables, PlayerStore players)
		{
			_tables = tables;
			_players = players;
			_handlers["/player/newLogin"] = Login;
			_handlers["/player/relogin"] = Login;
			_handlers["/player/random"] = RandomName;
			_handlers["/player/isNickNameAvailable"] = NameAvailable;
			_handlers["/player/alter"] = CreateRole;
			_handlers["/player/logon"] = (s, p) => { s.notifies.Add(new VipDto { playerId = s.player.id, vipId = s.player.vipId }); return new SuccessResponse(); };
			_handlers["/player/logout"] = (s, p) => new SuccessResponse();
			_handlers["/staticData/dataTableVersions"] = (s, p) => _tables.Versions();
			_handlers["/scene/transmit"] = Transmit;
			foreach (System.Reflection.MethodInfo register in typeof(Actions).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
			{
				if (register.Name.StartsWith("Register") && register.GetParameters().Length == 0) register.Invoke(this, null);
			}
		}

		public static ErrorResponse Error(string message)
		{
			ErrorResponse e = new ErrorResponse();
			e.errorCode = 1;
			e.message = message;
			return e;
		}

		public GeneralResponse Handle(Session session, GeneralRequest request)
		{
			List<object> args = request.xparams ?? new List<object>();
			Func<Session, List<object>, GeneralResponse> handler;
			if (_handlers.TryGetValue(request.action, out handler))
			{
				if (session.player == null && request.action != "/player/newLogin" && request.action != "/player/relogin" && !request.action.StartsWith("/staticData/"))
				{
					return Error("请先登录");
				}
				return handler(session, args);
			}
			if (_tables.IsTable(request.action))
			{
				return _tables.Answer(request.action);
			}
			// Not on the start path: refused without a text, so the client carries on.
			GameServerStub.Log("not served: " + request.action);
			return Error(string.Empty);
		}

		/// <summary>newLogin/relogin(token, ip): the token is the account.</summary>
		GeneralResponse Login(Session session, List<object> args)
		{
			string account = args.Count > 0 ? args[0] as string : null;
			if (string.IsNullOrEmpty(account))
			{
				return Error("帐号不能为空");
			}
			session.player = _players.Logon(account);
			GameServerStub.Log("login " + account + " -> " + session.player.id);
			return PlayerDto(session.player);
		}

		/// <summary>random(gender): a name nobody holds, for that gender.</summary>
		GeneralResponse RandomName(Session session, List<object> args)
		{
			int gender = args.Count > 0 ? Convert.ToInt32(args[0]) : 0;
			string[] names = gender == XYPlayerDto.Gender_Male ? s_MaleNames : s_FemaleNames;
			string name;
			do
			{
				name = s_Surnames[_random.Next(s_Surnames.Length)] + names[_random.Next(names.Length)];
			}
			while (_players.CheckName(name, session.player) != null);
			PlayerNickNameDto dto = new PlayerNickNameDto();
			dto.nickname = name;
			return dto;
		}

		/// <summary>isNickNameAvailable(nickname): refused when empty or held by another role.</summary>
		GeneralResponse NameAvailable(Session session, List<object> args)
		{
			string refused = _players.CheckName(args.Count > 0 ? args[0] as string : null, session.player);
			return refused == null ? (GeneralResponse)new SuccessResponse() : Error(refused);
		}

		/// <summary>alter(nickname, gender, heroId, index): names the account's role and puts it at its hero's start point.</summary>
		GeneralResponse CreateRole(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (!string.IsNullOrEmpty(p.nickname))
			{
				return Error("角色已创建");
			}
			int heroId = Convert.ToInt32(args[2]);
			Hero hero = _tables.Row<Hero>(heroId);
			if (hero == null)
			{
				return Error("没有这个角色");
			}
			string refused = _players.TakeName(args[0] as string, p);
			if (refused != null)
			{
				return Error(refused);
			}
			p.gender = Convert.ToInt32(args[1]);
			p.heroId = heroId;
			p.firstPetIndex = args.Count > 3 ? Convert.ToInt32(args[3]) : 0;
			p.type = (int)PlayerType.player_type_new;
			p.sceneId = hero.sceneId;
			p.x = hero.x;
			p.y = hero.y;
			p.moveSpeed = hero.moveSpeed;
			p.silver = hero.silver;
			session.notifies.Add(Wealth(p, TRACE_CREATE_ROLE));
			GameServerStub.Log("role " + p.id + " " + p.nickname);
			return new SuccessResponse();
		}

		/// <summary>transmit(sceneId): moves the role into the scene (to the scene's entry point when it changes scene).</summary>
		GeneralResponse Transmit(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int sceneId = Convert.ToInt32(args[0]);
			SceneMap map = _tables.Row<SceneMap>(sceneId);
			if (map == null)
			{
				return Error("场景不存在");
			}
			if (p.sceneId != sceneId)
			{
				SceneMap from = _tables.Row<SceneMap>(p.sceneId);
				if (from != null)
				{
					// the others in the scene left see the role go
					LeaveSceneNotify leave = new LeaveSceneNotify();
					leave.scene = new ShortSceneDto { id = from.id, name = from.name };
					leave.player = new ShortXYPlayerDto { id = p.id, nickname = p.nickname, grade = p.grade, gender = p.gender };
					GameServerStub.PushToScene(session, leave);
				}
				p.sceneId = sceneId;
				p.x = map.x;
				p.y = map.y;
			}
			SceneDto dto = new SceneDto();
			dto.id = map.id;
			dto.name = map.name;
			dto.maxPlayerSize = map.maxPlayerSize;
			dto.weatherId = SceneWeatherOf(map);
			dto.playerDtos = new List<SimpleXYPlayerDto> { SimpleDto(p) };
			// the others standing in the scene, and they see the role come in
			foreach (PlayerState other in GameServerStub.PlayersInScene(session))
			{
				dto.playerDtos.Add(SimpleDto(other));
			}
			EnterSceneNotify enter = new EnterSceneNotify();
			enter.scene = new ShortSceneDto { id = map.id, name = map.name };
			enter.player = SimpleDto(p);
			GameServerStub.PushToScene(session, enter);
			dto.personalNpcStates = new List<NpcStateDto>();
			dto.commonNpcStates = new List<NpcStateDto>();
			return dto;
		}

		/// <summary>The role's wealth, as the notify that tells the client of a change (traceTypeId: why, a TraceType row).</summary>
		static WealthNotify Wealth(PlayerState p, int traceTypeId)
		{
			WealthNotify w = new WealthNotify();
			w.silver = p.silver;
			w.gold = p.gold;
			w.copper = p.copper;
			w.point = p.point;
			w.pact = p.pact;
			w.traceTypeId = traceTypeId;
			return w;
		}

		XYPlayerDto PlayerDto(PlayerState p)
		{
			XYPlayerDto dto = new XYPlayerDto();
			dto.id = p.id;
			dto.uid = p.uid;
			dto.nickname = p.nickname;
			dto.grade = p.grade;
			dto.exp = p.exp;
			dto.sceneId = p.sceneId;
			dto.x = p.x;
			dto.y = p.y;
			dto.moveSpeed = p.moveSpeed;
			dto.gender = p.gender;
			dto.heroId = p.heroId;
			dto.type = p.type;
			dto.guildId = p.guildId; dto.guildName = GuildName(p);
			dto.wealth = Wealth(p, 0);
			dto.lineupDto = Lineup(p);
			dto.vip = new VipDto();
			dto.vip.playerId = p.id;
			dto.gameOnHookDto = new com.obrevel.xy.modules.gameonhook.dto.PlayerGameOnHookDto { id = p.id, lastAutoGameTimes = p.autoGameTimes };
			dto.titleIds = TitleIds(p);
			dto.dress = new PlayerDressDto();
			dto.dress.dress = new List<DressDto>();
			dto.configDto = ConfigDto(p);
			dto.equipmentDtos = new List<EquipmentDto>();
			dto.buffs = new List<PlayerBuffNotify>();
			dto.playerPlots = new List<int>(p.plots);
			dto.plotId = p.plotDoing;
			dto.dress = p.DressDto();
			dto.offlineTime = p.CountOfflineMinutes();
			dto.night = _night;
			return dto;
		}

		static SimpleXYPlayerDto SimpleDto(PlayerState p)
		{
			SimpleXYPlayerDto dto = new SimpleXYPlayerDto();
			dto.id = p.id;
			dto.nickname = p.nickname;
			dto.grade = p.grade;
			dto.x = p.x;
			dto.y = p.y;
			dto.sceneId = p.sceneId;
			dto.moveSpeed = p.moveSpeed;
			dto.gender = p.gender;
			dto.heroId = p.heroId;
			dto.titleIds = new List<int>();
			dto.mountDto = Mount(p);
			dto.escortId = Escorting(p) ? p.escortToolId : 0;
			PetDto follow = p.followPetId == null ? null : p.pets.Find(d => d.id == p.followPetId);
			dto.followPetId = follow == null ? 0 : follow.petId;
			dto.vip = new VipDto();
			dto.vip.playerId = p.id;
			dto.dress = new PlayerDressDto();
			return dto;
		}
	}
}
