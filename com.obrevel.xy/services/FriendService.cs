/*
 * Builds the friend requests under /friend. Each static method creates a new GeneralRequest, sets
 * its action path and appends its arguments to xparams in parameter order. Nothing here validates
 * or sends the request; the caller gets it back and must dispatch it. Because xparams is a plain
 * positional list, the order of the Add calls is the only thing that tells the receiver which
 * value is which.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 好友请求
	/// </summary>
	public class FriendService
	{
		public static GeneralRequest enter()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/enter";
			// No-argument actions still get an empty list rather than null, so code that reads
			// xparams always finds a list.
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest invite( string destId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/invite";
			req.xparams = new List<object>();
			req.xparams.Add( destId );

			return req;
		}

		public static GeneralRequest inviteByNickname( string nickname)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/inviteByNickname";
			req.xparams = new List<object>();
			req.xparams.Add( nickname );

			return req;
		}

		public static GeneralRequest agree( string mailId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/agree";
			req.xparams = new List<object>();
			req.xparams.Add( mailId );

			return req;
		}

		public static GeneralRequest remove( string friendId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/remove";
			req.xparams = new List<object>();
			req.xparams.Add( friendId );

			return req;
		}

		public static GeneralRequest randomPlayers()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/randomPlayers";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest donate( string friendId, int count, bool cash)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/donate";
			req.xparams = new List<object>();
			req.xparams.Add( friendId );
			// Three positional slots: friendId, then count boxed as an int, then cash boxed as a
			// bool. Swapping these Add calls would change what each slot means to the receiver.
			req.xparams.Add( count );
			req.xparams.Add( cash );

			return req;
		}

		public static GeneralRequest charmList()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/friend/charmList";
			req.xparams = new List<object>();

			return req;
		}

	}
}
