// Stand-in for the game server's handlers of MazeService (not the real server): the maze's layers (the scenes of
// SceneMap rows of the maze type, in id order), its time limit and its delays.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.modules.maze.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>StaticConfig rows: gold a delay costs (times the delays so far plus one), minutes a delay adds.</summary>
		const int CONFIG_MAZE_DELAY_GOLD = 1301;
		const int CONFIG_MAZE_DELAY_MINUTES = 1302;
		/// <summary>StaticConfig row: the eye stones (StaticConfig 1116's item) a way straight down costs.</summary>
		const int CONFIG_MAZE_DIRECT_STONES = 1342;
		/// <summary>Minutes the maze stays open.</summary>
		const int MAZE_MINUTES = 30;
		/// <summary>The TraceType row of a maze delay's gold.</summary>
		const int TRACE_MAZE = 2403;

		void RegisterMaze()
		{
			_handlers["/maze/deliver"] = MazeDeliver;
			_handlers["/maze/quit"] = MazeQuit;
			_handlers["/maze/delay"] = MazeDelay;
			_handlers["/maze/directDeliver"] = MazeDirectDeliver;
		}

		List<SceneMap> MazeLayers()
		{
			List<SceneMap> layers = _tables.Rows<SceneMap>().FindAll(m => m.sceneType == SceneMap.SceneType_Maze);
			layers.Sort((a, b) => a.id.CompareTo(b.id));
			return layers;
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		/// <summary>deliver(): into the maze's first layer (open for MAZE_MINUTES), or on to its next; the layer comes as a notify.</summary>
		GeneralResponse MazeDeliver(Session session, List<object> args)
		{
			PlayerState p = session.player;
			List<SceneMap> layers = MazeLayers();
			if (p.mazeLayer != 0 && p.mazeExpireAt <= Now())
			{
				p.mazeLayer = 0;
			}
			if (layers.Count == 0 || p.mazeLayer >= layers.Count)
			{
				return Error("已经到达最高层");
			}
			if (p.mazeLayer == 0)
			{
				p.mazeFromScene = p.sceneId;
				p.mazeFromX = p.x;
				p.mazeFromY = p.y;
				p.mazeExpireAt = Now() + MAZE_MINUTES * 60000L;
				p.mazeDelayTimes = 0;
				MazeTimeLimit(p);
			}
			SceneMap layer = layers[p.mazeLayer];
			p.mazeLayer++;
			p.sceneId = layer.id;
			p.x = layer.x;
			p.y = layer.y;
			MazeSceneDto dto = new MazeSceneDto();
			dto.id = layer.id;
			dto.name = layer.name;
			dto.maxPlayerSize = layer.maxPlayerSize;
			dto.playerDtos = new List<SimpleXYPlayerDto> { SimpleDto(p) };
			dto.personalNpcStates = new List<NpcStateDto>();
			dto.commonNpcStates = new List<NpcStateDto>();
			dto.expireAt = p.mazeExpireAt;
			dto.delayTimes = p.mazeDelayTimes;
			dto.currentLayer = p.mazeLayer;
			dto.maxLayer = layers.Count;
			session.notifies.Add(dto);
			return new SuccessResponse();
		}

		/// <summary>directDeliver(): from a layer on to the next at once, for its eye stones; those short are paid in gold at the
		/// stone's price.</summary>
		GeneralResponse MazeDirectDeliver(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.mazeLayer == 0 || p.mazeExpireAt <= Now())
			{
				return Error("不在迷宫中");
			}
			int stone = Config(CONFIG_EYE_STONE, 0);
			int need = Config(CONFIG_MAZE_DIRECT_STONES, 1);
			int have = Math.Min(p.BagCount(stone), need);
			Props props = _tables.Row<GeneralItem>(stone) as Props;
			int gold = (need - have) * (props != null ? props.buyPrice : 0);
			if (p.gold < gold)
			{
				return Error("元宝不足");
			}
			GeneralResponse down = MazeDeliver(session, args);
			if (!(down is SuccessResponse))
			{
				return down;
			}
			if (have > 0) session.notifies.Insert(0, p.BagTake(stone, have, TRACE_MAZE));
			if (gold > 0)
			{
				p.gold -= gold;
				session.notifies.Insert(0, Wealth(p, TRACE_MAZE));
			}
			return down;
		}

		/// <summary>quit(): out of the maze, back where the role came from.</summary>
		GeneralResponse MazeQuit(Session session, List<object> args)
		{
			PlayerState p = session.player;
			SceneMap from = _tables.Row<SceneMap>(p.mazeFromScene);
			if (p.mazeLayer == 0 || from == null)
			{
				return Error("不在迷宫中");
			}
			return MazeOut(p, from);
		}

		/// <summary>While the role is in the maze, a look each second: once its time is up it is put back where it came
		/// from, and told so (the scene pushed), as the client waits for it when its countdown ends.</summary>
		void MazeTimeLimit(PlayerState p)
		{
			if (p.mazeTimer != null) return;
			p.mazeTimer = new System.Threading.Timer(_ =>
			{
				SceneDto back = null;
				lock (p)
				{
					SceneMap from = _tables.Row<SceneMap>(p.mazeFromScene);
					if (p.mazeLayer != 0 && p.mazeExpireAt > Now()) return;
					if (p.mazeLayer != 0 && from != null) back = MazeOut(p, from);
					p.mazeTimer.Dispose();
					p.mazeTimer = null;
				}
				if (back != null) GameServerStub.PushTo(p.id, back);
			}, null, 1000, 1000);
		}

		SceneDto MazeOut(PlayerState p, SceneMap from)
		{
			p.mazeLayer = 0;
			p.sceneId = from.id;
			p.x = p.mazeFromX;
			p.y = p.mazeFromY;
			SceneDto dto = new SceneDto();
			dto.id = from.id;
			dto.name = from.name;
			dto.maxPlayerSize = from.maxPlayerSize;
			dto.playerDtos = new List<SimpleXYPlayerDto> { SimpleDto(p) };
			dto.personalNpcStates = new List<NpcStateDto>();
			dto.commonNpcStates = new List<NpcStateDto>();
			return dto;
		}

		/// <summary>delay(): the maze stays open longer, for gold that grows with each delay.</summary>
		GeneralResponse MazeDelay(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (p.mazeLayer == 0 || p.mazeExpireAt <= Now())
			{
				return Error("不在迷宫中");
			}
			int cost = Config(CONFIG_MAZE_DELAY_GOLD, 0) * (p.mazeDelayTimes + 1);
			if (p.gold < cost)
			{
				return Error("元宝不足");
			}
			p.gold -= cost;
			p.mazeDelayTimes++;
			p.mazeExpireAt += Config(CONFIG_MAZE_DELAY_MINUTES, 0) * 60000L;
			session.notifies.Add(Wealth(p, TRACE_MAZE));
			MazeDelayResultDto dto = new MazeDelayResultDto();
			dto.expireAt = p.mazeExpireAt;
			dto.delayTimes = p.mazeDelayTimes;
			return dto;
		}
	}
}
