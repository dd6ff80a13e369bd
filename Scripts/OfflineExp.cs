/*
 * Shows the offline reward estimate and lets the player claim it once or three times over. Start
 * reads the player's offline time and level plus a set of base factors, computes experience and
 * gold, clamps both at zero and writes them to labels. mGold is the amount CheckGoldPass checks
 * for the triple claim, and either answer to a claim closes the module.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;

public class OfflineExp : MonoBehaviour
{
	public UILabel mLabExp;
	public UILabel mLabGold;
	private int mGold;
	private int mExp;

	void Start()
	{
		XYPlayerDto Player = PlayerModel.Instance.GetPlayer(); 
		int vTime = Player.offlineTime;
		int vT = (int)AppUtils.getBaseFactor(1483);
		// vTime is the offline time capped by factor 1483; both the exp and the gold below use it.
		if (vTime > vT) vTime = vT;

		float k = AppUtils.getBaseFactor(1474);
		float K = AppUtils.getBaseFactor(1475);
		float E = AppUtils.getBaseFactor(1476);
		float m = AppUtils.getBaseFactor(1477);
		float _k = AppUtils.getBaseFactor(1478);
		float _K = AppUtils.getBaseFactor(1479);
		float _E = AppUtils.getBaseFactor(1480);
		float _m = AppUtils.getBaseFactor(1481);

		// (grade - 1) / _E normalises the level; at grade 1 both powers are 0 (when the exponents
		// are positive), giving k × m / 60 × 24 × vTime.
		mExp = (int)System.Math.Round(((k + (K - k) * System.Math.Pow(((Player.grade - 1) / (double)_E), E)) * (m + (_k - m) * System.Math.Pow(((Player.grade - 1) / (double)_E), _K))) / 60) * 24 * vTime;

		// Rounding applies before the × 24 × vTime, so the result is always a multiple of 24 ×
		// vTime; a negative outcome is clamped to zero here.
		if (mExp < 0)
		{
			mExp = 0;
		}
		mLabExp.text = mExp.ToString();
		// Gold is ceil(grade / 10) × vTime / _m × 2, rounded; with grade 25, vTime 120 and _m 60
		// this gives 3 × 120 / 60 × 2 = 12.
		mGold = (int)System.Math.Round(System.Math.Ceiling(Player.grade / 10.0) * System.Math.Ceiling((double)vTime) / _m * 2, 0);
		if (mGold < 0)
		{
			mGold = 0;
		}
		mLabGold.text = mGold.ToString();
	}

	void Update()
	{
	}

	void OnTakeButtonPressed()
	{
		ServiceRequestAction.requestServer(PlayerService.receiveFreeExp(), string.Empty, OnReceiveFreeExpSuccessed, OnReceiveFreeExpFailed);
	}

	void OnTripleTakeButtonPressed()
	{
		XYPlayerDto Player = PlayerModel.Instance.GetPlayer(); 

		if (AppUtils.CheckGoldPass(mGold))
		{
			ServiceRequestAction.requestServer(PlayerService.receiveFree3Exp(), string.Empty, OnReceiveFreeExpSuccessed, OnReceiveFreeExpFailed);
		}
		else
		{
			// With too little gold, the recharge prompt appears only when Version.IsInAppPurchase
			// is set; otherwise the click does nothing.
			if (Version.IsInAppPurchase)
			{
				WindowManager.openConfirmWindowUserDefault("您的元宝不足，是否马上充值？", "马上充值", delegate
				{
					ProxyPayModule.Open(-23);
				}, "稍后充值", null);
			}
		}
	}

	void OnClose()
	{
		ProxyOfflineExpModule.Close();
	}

	void OnReceiveFreeExpSuccessed(GeneralResponse e)
	{
		Debug.Log("Offline ok");
		ProxyOfflineExpModule.Close();
		// Success also raises PlayerUpgradeEffect.NeedEffect, while failure only closes the
		// module.
		PlayerUpgradeEffect.NeedEffect = true;
	}

	void OnReceiveFreeExpFailed(cn.gecko.broadcast.ErrorResponse errorResponse)
	{
		Debug.Log("Offline error");
		ProxyOfflineExpModule.Close();
	}

}
