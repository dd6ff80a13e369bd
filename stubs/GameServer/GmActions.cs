// Stand-in for the game server's handler of GmService (not the real server): the test window's GM commands
// ("#command arg ..."), each applied to the role's state with the notify the client listens to.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterGm()
		{
			_handlers["/gm/execute"] = Gm;
		}

		/// <summary>execute(command): "#add_gold count", "#add_silver count", "#add_copper count", "#add_point count",
		/// "#add_player_exp exp"; refused when unknown or its number is not one.</summary>
		GeneralResponse Gm(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string[] words = (args.Count > 0 ? args[0] as string ?? string.Empty : string.Empty).Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int count;
			if (words.Length != 2 || !int.TryParse(words[1], out count))
			{
				return Error("GM命令格式错误");
			}
			switch (words[0])
			{
				case "#add_gold": p.gold += count; break;
				case "#add_silver": p.silver += count; break;
				case "#add_copper": p.copper += count; break;
				case "#add_point": p.point += count; break;
				case "#add_player_exp":
					GainExp(session, count, TRACE_GM);
					return new SuccessResponse();
				case "#add_guild_assets":
				case "#add_guild_cont":
					return GuildGm(session, words[0], count);
				default:
					return Error("未知GM命令 " + words[0]);
			}
			session.notifies.Add(Wealth(p, TRACE_GM));
			return new SuccessResponse();
		}
	}
}
