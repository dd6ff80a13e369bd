/*
 * Builds treasure requests under "/treasure/"; arguments become list entries in the order given.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services{
public class TreasureService {
	public TreasureService() {
	}
	
	public static GeneralRequest getTreasures() {
		return new GeneralRequest{action = "/treasure/getTreasures", xparams = new List<object>{}};
	}
	/// <summary>
	/// Mixed types share one object list: digTreasure("a", 3, 9) gives ["a", 3, 9], with the ints
	/// boxed.
	/// </summary>
	public static GeneralRequest digTreasure(string strPackItem, int digX, int digZ) {
		return new GeneralRequest{action = "/treasure/digTreasure", xparams = new List<object>{strPackItem, digX, digZ}};
	}
	public static GeneralRequest shortCut(string strPackItemId) {
		return new GeneralRequest{action = "/treasure/shortCut", xparams = new List<object>{strPackItemId}};
	}
}
}
