/*
 * Produces the guild battle requests under /guildBattle. The activity query, both rank lists,
 * leaveQueue and quit carry no arguments. collect sends an npcId and a pos, while passGate and
 * defenceGate send only an npcId. Each method returns a new, independent request object, so a
 * caller can keep or change one without affecting any other.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 公会战服务接口
	/// </summary>
	public class GuildBattleService
	{
		public static GeneralRequest hasActivity()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/hasActivity";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest playerRankList()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/playerRankList";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest guildRankList()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/guildRankList";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 采集
		/// </summary>
		public static GeneralRequest collect( int npcId,  int pos)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/collect";
			req.xparams = new List<object>();
			// The order is npcId then pos. Both are ints, so a call site that swaps the two
			// arguments still compiles, but the slots then swap meaning.
			req.xparams.Add( npcId );
			req.xparams.Add( pos );

			return req;
		}

		public static GeneralRequest leaveQueue()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/leaveQueue";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest quit()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/quit";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 公会战通过关卡
		/// </summary>
		public static GeneralRequest passGate( int npcId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/passGate";
			req.xparams = new List<object>();
			// Same single-npcId shape as defenceGate; only the action path tells the two apart.
			req.xparams.Add( npcId );

			return req;
		}

		/// <summary>
		/// 公会战-- 守护关卡
		/// </summary>
		public static GeneralRequest defenceGate( int npcId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guildBattle/defenceGate";
			req.xparams = new List<object>();
			req.xparams.Add( npcId );

			return req;
		}

	}
}
