/*
 * Builds GeneralRequest objects for player account actions under /player/. Each static method
 * creates a request, sets the action path and appends its arguments to a new xparams list in
 * declaration order. Nine of the methods take no arguments and send an empty list. Nothing is
 * sent, cached or checked here, and no state links one call to another.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PlayerService
	{
		public PlayerService()
		{
		}
		
		/// <summary>
		/// gender is passed as an int, not a string.
		/// </summary>
		public static GeneralRequest random (int gender)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/random";
			req.xparams = new List<object>();
			req.xparams.Add(gender);
			return req;
		}
		
		/// <summary>
		/// token then ip, both strings; relogin builds the same two-element list under a different
		/// path.
		/// </summary>
		public static GeneralRequest newLogin (string token, string ip)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/newLogin";
			req.xparams = new List<object>();
			req.xparams.Add(token);
			req.xparams.Add(ip);
			return req;
		}
		
		/// <summary>
		/// Four elements: nickname as a string, then gender, heroId and index as ints. The three
		/// ints can be swapped without a compile error, so callers must keep this order.
		/// </summary>
		public static GeneralRequest alter (string nickname, int gender, int heroId, int index)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/alter";
			req.xparams = new List<object>();
			req.xparams.Add(nickname);
			req.xparams.Add(gender);
			req.xparams.Add(heroId);
			req.xparams.Add(index);
			return req;
		}
		
		/// <summary>
		/// isNickNameAvailable, modify and convertPlayerId each send just the nickname string,
		/// differing only in path.
		/// </summary>
		public static GeneralRequest isNickNameAvailable (string nickname)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/isNickNameAvailable";
			req.xparams = new List<object>();
			req.xparams.Add(nickname);
			return req;
		}
		
		public static GeneralRequest modify (string nickname)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/modify";
			req.xparams = new List<object>();
			req.xparams.Add(nickname);
			return req;
		}
		
		public static GeneralRequest logon ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/logon";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest selectTitle (int titleId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/selectTitle";
			req.xparams = new List<object>();
			req.xparams.Add(titleId);
			return req;
		}
		
		public static GeneralRequest hideTitle ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/hideTitle";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// playerId is a string here, unlike the int uid used by uidLogin.
		/// </summary>
		public static GeneralRequest info (string playerId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/info";
			req.xparams = new List<object>();
			req.xparams.Add(playerId);
			return req;
		}
		
		public static GeneralRequest convertPlayerId (string nickname)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/convertPlayerId";
			req.xparams = new List<object>();
			req.xparams.Add(nickname);
			return req;
		}
		
		public static GeneralRequest vip ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/vip";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest boughtVip ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/boughtVip";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest logout ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/logout";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest relogin (string token, string ip)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/relogin";
			req.xparams = new List<object>();
			req.xparams.Add(token);
			req.xparams.Add(ip);
			return req;
		}
		
		public static GeneralRequest buyPoint ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/buyPoint";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// buffId is boxed as an int in position 0.
		/// </summary>
		public static GeneralRequest removeBuff (int buffId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/removeBuff";
			req.xparams = new List<object>();
			req.xparams.Add(buffId);
			return req;
		}
		
		/// <summary>
		/// Three elements with the int uid between two strings: [token, uid, ip].
		/// </summary>
		public static GeneralRequest uidLogin (string token, int uid, string ip)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/uidLogin";
			req.xparams = new List<object>();
			req.xparams.Add(token);
			req.xparams.Add(uid);
			req.xparams.Add(ip);
			return req;
		}
		
		public static GeneralRequest checkConsume ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/checkConsume";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest receiveFreeExp ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/receiveFreeExp";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// Builds the same empty request as receiveFreeExp under a different path.
		/// </summary>
		public static GeneralRequest receiveFree3Exp ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/player/receiveFree3Exp";
			req.xparams = new List<object>();
			return req;
		}
	}
}
