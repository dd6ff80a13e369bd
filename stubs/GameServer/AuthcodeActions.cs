// Stand-in for the game server's handler of AuthcodeService (not the real server): gift codes, kept in the server's own
// data (StaticData/AuthcodeCode.json: the code and its AuthcodeType row), each type's gift item given once a role.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data.authcode;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	/// <summary>A gift code the server holds: its text and its AuthcodeType row.</summary>
	public class AuthcodeCode
	{
		public string code;
		public int codeTypeId;
		public int channelId;
	}

	public partial class Actions
	{
		/// <summary>The TraceType row of a gift taken by a code.</summary>
		const int TRACE_AUTHCODE = 4;

		void RegisterAuthcode()
		{
			_handlers["/authcode/gain"] = AuthcodeGain;
		}

		/// <summary>gain(code): the code's gift item into the bag; refused for an unknown code, a type the role has taken,
		/// a code of a unique type another role took, or a full bag.</summary>
		GeneralResponse AuthcodeGain(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string text = (args.Count > 0 ? args[0] as string ?? string.Empty : string.Empty).Trim();
			AuthcodeCode code = _tables.Rows<AuthcodeCode>().Find(c => c.code == text);
			AuthcodeType type = code != null ? _tables.Row<AuthcodeType>(code.codeTypeId) : null;
			if (type == null)
			{
				return Error("激活码无效");
			}
			if (p.authcodeTypes.Contains(type.id))
			{
				return Error("已领取过该礼包");
			}
			lock (_usedAuthcodes)
			{
				if (!type.general && _usedAuthcodes.Contains(code.code))
				{
					return Error("激活码已被使用");
				}
				PackItemNotify notify = p.BagAdd(_tables, type.itemId, 1, TRACE_AUTHCODE);
				if (notify == null)
				{
					return Error("背包已满，请清理或者扩充背包");
				}
				_usedAuthcodes.Add(code.code);
				p.authcodeTypes.Add(type.id);
				session.notifies.Add(notify);
			}
			AuthcodeResponse response = new AuthcodeResponse();
			response.codeTypeId = type.id;
			response.channelId = code.channelId;
			return response;
		}

		/// <summary>The codes of types that are not general, once used.</summary>
		readonly HashSet<string> _usedAuthcodes = new HashSet<string>();
	}
}
