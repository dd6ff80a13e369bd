// Stand-in for the game server's handlers of PlayerConfigService (not the real server): the role's switches, kept in its
// state and sent with the role (XYPlayerDto.configDto).
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.config.dto;

namespace GameServer
{
	public partial class Actions
	{
		void RegisterPlayerConfig()
		{
			_handlers["/playerConfig/challengeInviteEnable"] = (s, a) => { s.player.challengeInviteEnable = Convert.ToBoolean(a[0]); return new SuccessResponse(); };
			_handlers["/playerConfig/pvpInviteEnable"] = (s, a) => { s.player.pvpInviteEnable = Convert.ToBoolean(a[0]); return new SuccessResponse(); };
			_handlers["/playerConfig/surrenderMonster"] = (s, a) => { s.player.surrenderMonster = Convert.ToBoolean(a[0]); return new SuccessResponse(); };
		}

		static PlayerConfigDto ConfigDto(PlayerState p)
		{
			PlayerConfigDto dto = new PlayerConfigDto();
			dto.challengeInviteEnable = p.challengeInviteEnable;
			dto.pvpInviteEnable = p.pvpInviteEnable;
			dto.surrenderMonster = p.surrenderMonster;
			return dto;
		}
	}
}
