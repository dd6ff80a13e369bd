using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// Static builders for scene requests: talking to NPCs, collecting, plots, moving between scenes, relive and scene bosses.
	/// </summary>
	public class SceneService
	{
		public SceneService()
		{
		}
		
		public static GeneralRequest talk (int npcId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/talk";
			req.xparams = new List<object>();
			req.xparams.Add(npcId);
			return req;
		}
		
		public static GeneralRequest collect (int npcId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/collect";
			req.xparams = new List<object>();
			req.xparams.Add(npcId);
			return req;
		}
		
		/// <summary>
		/// Tells the server the plot was played.
		/// </summary>
		public static GeneralRequest plot (int plotId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/plot";
			req.xparams = new List<object>();
			req.xparams.Add(plotId);
			return req;
		}
		
		/// <summary>
		/// Moves the player to another scene.
		/// </summary>
		public static GeneralRequest transmit (int sceneId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/transmit";
			req.xparams = new List<object>();
			req.xparams.Add(sceneId);
			return req;
		}
		
		public static GeneralRequest areaMap (int areaMapId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/areaMap";
			req.xparams = new List<object>();
			req.xparams.Add(areaMapId);
			return req;
		}
		
		/// <summary>
		/// Relives at the scene's relive point.
		/// </summary>
		public static GeneralRequest relive ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/relive";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// Relives in place (costs gold).
		/// </summary>
		public static GeneralRequest advancedRelive ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/advancedRelive";
			req.xparams = new List<object>();
			return req;
		}
		
		/// <summary>
		/// The bosses of the current scene and their refresh times.
		/// </summary>
		public static GeneralRequest sceneBossInfo ()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/scene/sceneBossInfo";
			req.xparams = new List<object>();
			return req;
		}
	}
}
