// Stand-in for the game server's day and night and scene weather (not the real server): night from 20:00 to 7:00 (the
// hours the client's own day/night index counts as night), told on entering (XYPlayerDto.night) and when it turns
// (DayNightNotify to every role on line); a scene's weather drawn when a role enters it, from its SceneMap row
// (weatherPercentId: the SceneWeatherPercent row, rain's weight in a hundred by day and by night), sunny otherwise, kept
// for its SceneWeather row's time (seconds) or until day and night turn, and told to the roles in the scene when it
// changes (SceneWeatherNotify).
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The SceneWeather rows (StaticData/SceneWeather.json) the weights choose between.</summary>
		const int WEATHER_SUNNY = 1, WEATHER_RAIN = 2;

		/// <summary>The server's time of day, for a test's own call; otherwise the clock decides.</summary>
		public static DateTime? ClockAt;

		bool _night;
		/// <summary>Each scene's weather: scene id -> the SceneWeather row and until when it lasts.</summary>
		readonly Dictionary<int, KeyValuePair<int, DateTime>> _sceneWeathers = new Dictionary<int, KeyValuePair<int, DateTime>>();
		System.Threading.Timer _dayNightClock;

		void RegisterDayNight()
		{
			_night = IsNight();
			_dayNightClock = new System.Threading.Timer(_ => DayNightTick(), null, 1000, 1000);
		}

		static bool IsNight()
		{
			int hour = (ClockAt ?? DateTime.Now).Hour;
			return hour >= 20 || hour < 7;
		}

		/// <summary>The scene's weather now (drawn again when its time is out).</summary>
		int SceneWeatherOf(SceneMap map)
		{
			lock (_sceneWeathers)
			{
				KeyValuePair<int, DateTime> weather;
				if (_sceneWeathers.TryGetValue(map.id, out weather) && weather.Value > DateTime.Now) return weather.Key;
				SceneWeatherPercent percent = _tables.Row<SceneWeatherPercent>(map.weatherPercentId);
				int rain = percent == null ? 0 : percent.percent[_night ? SceneWeatherPercent.DayNight_Night : SceneWeatherPercent.DayNight_Day];
				int id = _random.Next(100) < rain ? WEATHER_RAIN : WEATHER_SUNNY;
				SceneWeather row = _tables.Row<SceneWeather>(id);
				_sceneWeathers[map.id] = new KeyValuePair<int, DateTime>(id, DateTime.Now.AddSeconds(row == null ? 0 : row.time));
				return id;
			}
		}

		/// <summary>Each second: when day and night turn every role on line is told and the weathers are drawn again; a scene whose
		/// weather changes tells the roles in it.</summary>
		void DayNightTick()
		{
			List<KeyValuePair<string, object>> pushes = new List<KeyValuePair<string, object>>();
			List<PlayerState> online = _players.Roles().FindAll(p => GameServerStub.PlayerOnline(p.nickname) == p);
			lock (_sceneWeathers)
			{
				Dictionary<int, int> was = new Dictionary<int, int>();
				foreach (KeyValuePair<int, KeyValuePair<int, DateTime>> scene in _sceneWeathers) was[scene.Key] = scene.Value.Key;
				if (IsNight() != _night)
				{
					_night = !_night;
					GameServerStub.Log(_night ? "night falls" : "day breaks");
					_sceneWeathers.Clear();
					foreach (PlayerState p in online) pushes.Add(new KeyValuePair<string, object>(p.id, new DayNightNotify { night = _night }));
				}
				// a scene nobody has entered yet gets its weather when one does
				foreach (PlayerState p in online)
				{
					SceneMap map = _tables.Row<SceneMap>(p.sceneId);
					if (map == null || !was.ContainsKey(map.id)) continue;
					int id = SceneWeatherOf(map);
					if (was[map.id] == id) continue;
					SceneWeatherNotify notify = new SceneWeatherNotify();
					notify.weatherId = id;
					notify.sceneId = map.id;
					notify.addNpcStates = new List<NpcStateDto>();
					notify.removeNpcStates = new List<int>();
					pushes.Add(new KeyValuePair<string, object>(p.id, notify));
				}
			}
			foreach (KeyValuePair<string, object> push in pushes) GameServerStub.PushTo(push.Key, push.Value);
		}
	}
}
