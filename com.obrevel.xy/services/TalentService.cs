/*
 * Builds talent requests under "/talent/"; only upgrade carries a value, the others send an empty
 * list.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services{
public class TalentService {
	public TalentService() {
	}
	
	public static GeneralRequest enter() {
		return new GeneralRequest{action = "/talent/enter", xparams = new List<object>{}};
	}
	public static GeneralRequest reset() {
		return new GeneralRequest{action = "/talent/reset", xparams = new List<object>{}};
	}
	/// <summary>
	/// The id is boxed as the list's only element; for example, upgrade(7) gives xparams [7].
	/// </summary>
	public static GeneralRequest upgrade(int talendId) {
		return new GeneralRequest{action = "/talent/upgrade", xparams = new List<object>{talendId}};
	}
}
}
