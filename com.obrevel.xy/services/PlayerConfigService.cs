/*
 * Builds GeneralRequest objects for player settings under /playerConfig/. Each method makes a new
 * request with a fresh xparams list. globalConfig adds nothing, and each of the other four methods
 * adds exactly one boxed bool.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	public class PlayerConfigService
	{
		public PlayerConfigService()
		{
		}
		
		/// <summary>
		/// The only method here with no argument, so its xparams is empty.
		/// </summary>
		public static GeneralRequest globalConfig ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/playerConfig/globalConfig";
			req.xparams = new List<object>();
			return req;
		}
		
		public static GeneralRequest challengeInviteEnable (bool enable)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/playerConfig/challengeInviteEnable";
			req.xparams = new List<object>();
			req.xparams.Add(enable);
			return req;
		}
		
		public static GeneralRequest followPetVisible (bool visible)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/playerConfig/followPetVisible";
			req.xparams = new List<object>();
			req.xparams.Add(visible);
			return req;
		}
		
		public static GeneralRequest pvpInviteEnable (bool enable)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/playerConfig/pvpInviteEnable";
			req.xparams = new List<object>();
			req.xparams.Add(enable);
			return req;
		}
		
		/// <summary>
		/// Takes a bool named enable, like the invite toggles. false is still added as an element,
		/// not omitted.
		/// </summary>
		public static GeneralRequest surrenderMonster (bool enable)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/playerConfig/surrenderMonster";
			req.xparams = new List<object>();
			req.xparams.Add(enable);
			return req;
		}
	}
}
