// Stand-in for the game server's player records (not the real server): accounts and their one role, kept in memory.
using System;
using System.Collections.Generic;

namespace GameServer
{
	/// <summary>One account's role. A new account has no nickname and type 0 (PlayerType.player_type_normal) until a role is made.
	/// What a service's jobs add to it stands beside that service's handlers (PlayerState.<Service>.cs).</summary>
	public partial class PlayerState
	{
		public string id;
		public int uid;
		public string account;
		public string nickname;
		public int gender;
		public int heroId;
		public int type;
		public int grade = 1;
		public long exp;
		public int sceneId;
		public float x;
		public float y;
		public int moveSpeed;
		public int silver;
		public int gold;
		public int copper;
		public int point;
	}

	/// <summary>What one connection has told the server: the account that logged in on it; and the notifies to push
	/// to it after the current answer.</summary>
	public class Session
	{
		public PlayerState player;
		public readonly List<object> notifies = new List<object>();
	}

	public class PlayerStore
	{
		readonly Dictionary<string, PlayerState> _byAccount = new Dictionary<string, PlayerState>();
		int _nextUid = 10000;

		/// <summary>The account's role, made empty on its first login.</summary>
		public PlayerState Logon(string account)
		{
			lock (_byAccount)
			{
				PlayerState p;
				if (!_byAccount.TryGetValue(account, out p))
				{
					p = new PlayerState { uid = ++_nextUid, account = account };
					p.id = p.uid.ToString(); // numeric: the world notifies name players by number (PlanWalkPointNotify.playerId)
					_byAccount[account] = p;
				}
				return p;
			}
		}

		/// <summary>Every role that has a name (other players: friends, guilds, rankings, opponents).</summary>
		public List<PlayerState> Roles()
		{
			lock (_byAccount)
			{
				return new List<PlayerState>(_byAccount.Values).FindAll(p => !string.IsNullOrEmpty(p.nickname));
			}
		}

		/// <summary>The named role with that id, or null.</summary>
		public PlayerState ById(string id)
		{
			return Roles().Find(p => p.id == id);
		}

		/// <summary>The role of that name, or null.</summary>
		public PlayerState ByName(string nickname)
		{
			return Roles().Find(p => p.nickname == nickname);
		}

		/// <summary>Null when the name may be taken by player; else why not.</summary>
		public string CheckName(string nickname, PlayerState player)
		{
			if (string.IsNullOrEmpty(nickname) || nickname.Trim().Length == 0)
			{
				return "角色名不能为空";
			}
			lock (_byAccount)
			{
				foreach (PlayerState p in _byAccount.Values)
				{
					if (p != player && p.nickname == nickname)
					{
						return "角色名已被使用";
					}
				}
			}
			return null;
		}

		/// <summary>Gives player the name if nobody holds it; null on success, else why not.</summary>
		public string TakeName(string nickname, PlayerState player)
		{
			lock (_byAccount)
			{
				string refused = CheckName(nickname, player);
				if (refused == null)
				{
					player.nickname = nickname;
				}
				return refused;
			}
		}
	}
}
