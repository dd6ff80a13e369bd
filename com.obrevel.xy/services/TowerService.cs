/*
 * Builds tower requests under "/tower/", each a new GeneralRequest whose parameter list holds the
 * method's arguments in declared order, or nothing. The methods are static and keep no state, so
 * no call order is enforced here.
 */
using UnityEngine;
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.services{
public class TowerService {
	public TowerService() {
	}
	
	public static GeneralRequest info() {
		return new GeneralRequest{action = "/tower/info", xparams = new List<object>{}};
	}
	/// <summary>
	/// xparams follows the signature order, difficultyType first: enter(2, 15) gives [2, 15], so
	/// swapping the arguments changes which value comes first.
	/// </summary>
	public static GeneralRequest enter(int difficultyType, int towerId) {
		return new GeneralRequest{action = "/tower/enter", xparams = new List<object>{difficultyType, towerId}};
	}
	public static GeneralRequest auto() {
		return new GeneralRequest{action = "/tower/auto", xparams = new List<object>{}};
	}
	public static GeneralRequest speedup() {
		return new GeneralRequest{action = "/tower/speedup", xparams = new List<object>{}};
	}
	public static GeneralRequest manual() {
		return new GeneralRequest{action = "/tower/manual", xparams = new List<object>{}};
	}
	public static GeneralRequest buyChannengeTime() {
		return new GeneralRequest{action = "/tower/buyChannengeTime", xparams = new List<object>{}};
	}
	public static GeneralRequest topRankList() {
		return new GeneralRequest{action = "/tower/topRankList", xparams = new List<object>{}};
	}
	/// <summary>
	/// Both flags are boxed as bools in signature order; autoGame(true, false) gives [true, false].
	/// </summary>
	public static GeneralRequest autoGame(bool goldDraw, bool catchPet) {
		return new GeneralRequest{action = "/tower/autoGame", xparams = new List<object>{goldDraw, catchPet}};
	}
	public static GeneralRequest stopAuto() {
		return new GeneralRequest{action = "/tower/stopAuto", xparams = new List<object>{}};
	}
	public static GeneralRequest goldExec() {
		return new GeneralRequest{action = "/tower/goldExec", xparams = new List<object>{}};
	}
	public static GeneralRequest showAutoGameReport() {
		return new GeneralRequest{action = "/tower/showAutoGameReport", xparams = new List<object>{}};
	}
}
}
