// Stand-in for the game server's handlers of GuildBattleService (not the real server): whether a guild battle is coming
// (asked on entering the city) and the guild ranking of the last battle fought.
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The coming guild battle (null while none is set), and the guilds' standing in the last one fought.</summary>
		static GuildBattleForecast s_GuildBattleForecast;
		static readonly List<GuildBattleInfoDto> s_GuildBattleRanks = new List<GuildBattleInfoDto>();

		void RegisterGuildBattle()
		{
			_handlers["/guildBattle/hasActivity"] = GuildBattleHasActivity;
			_handlers["/guildBattle/guildRankList"] = GuildBattleGuildRankList;
		}

		/// <summary>hasActivity(): the coming battle's forecast, or a plain success while none is set.</summary>
		GeneralResponse GuildBattleHasActivity(Session session, List<object> args)
		{
			return s_GuildBattleForecast != null ? (GeneralResponse)s_GuildBattleForecast : new SuccessResponse();
		}

		/// <summary>guildRankList(): the guilds of the last battle, best first (empty before any battle).</summary>
		GeneralResponse GuildBattleGuildRankList(Session session, List<object> args)
		{
			DataList list = new DataList();
			foreach (GuildBattleInfoDto dto in s_GuildBattleRanks) list.items.Add(dto);
			return list;
		}
	}
}
