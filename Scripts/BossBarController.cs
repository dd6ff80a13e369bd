/*
 * Drives the boss bar, which shows the boss name and level, the HP label and bar, and the player's
 * revive countdown with a button to skip it. Awake subscribes to two BossModel events and starts a
 * one-second timer. SetData renders everything from the model's activityInfo, and each event
 * refreshes only HP or only the countdown. The countdown ticks on the model's own playerInfo, so
 * other readers of BossModel see the lowered value. Destroy must be called to stop the timer and
 * unsubscribe.
 */
using UnityEngine;
using com.obrevel.xy.modules.activitys.boss.dto;
using com.obrevel.xy.services;

public class
BossBarController : MonoBehaviour
{
	public UILabel nameLbl;
	public UILabel hpLbl;
	public UISprite hpBar;
	public UILabel resurrectionLbl;
	public UIButton speedUpBtn;

	BossActivityInfoDto _dto;

	void Awake()
	{
		BossModel.Instance.OnBossUpdateNotify += OnBossUpdateNotify;
		BossModel.Instance.OnPlayerBossActivityInfoUpdateNotify += OnPlayerBossActivityInfoUpdateNotify;

		// OnTime runs at once and then every second, but does nothing until SetData or an event
		// sets _dto.
		InvokeRepeating("OnTime",0,1);
	}

	public void SetData()
	{
		_dto = BossModel.Instance.activityInfo;

		nameLbl.text = _dto.bossInfo.bossName + AppUtils.createColorText(" Lv"+_dto.bossInfo.bossGrade,"F8C460");

		SetHp();
		SetReliveCd();
	}

	void SetHp()
	{
		// The threshold uses integer division. With hp 500 of 1000, 500 > 100, so the bar gets x
		// scale 0.5 × 376 = 188. With hp 100 of 1000 the test is false and the else branch runs.
		if(_dto.bossInfo.bossHp > _dto.bossInfo.bossMaxHp/10)
		{
			hpLbl.text = _dto.bossInfo.bossHp+"/"+_dto.bossInfo.bossMaxHp;
			hpBar.transform.localScale  = new Vector3((_dto.bossInfo.bossHp*1f) / (_dto.bossInfo.bossMaxHp) * 376f, 25f, 1);
		}
		else
		{
			if(_dto.bossInfo.bossHp == 0)
			{
				hpLbl.text = I18nMessagesManager.gettext("死亡");
				// Zero HP also zeroes the model's remainTime.
				BossModel.Instance.activityInfo.remainTime = 0;
			}
			else
			{
				hpLbl.text = I18nMessagesManager.gettext("濒死");


				INpcUnit npcUnit = WorldManager.Instance.GetNpcView().GetNpcUnit(_dto.bossInfo.npcMonsterId);
				if (npcUnit is MonsterUnit)
				{
					((npcUnit as MonsterUnit)).DoAction("pant");
				}
			}
			// At or below a tenth of max HP the bar keeps a fixed x scale of 1 and is no longer
			// proportional.
			hpBar.transform.localScale = new Vector3(1, 25f, 1);
		}
	}

	void SetReliveCd()
	{
		if(_dto.playerInfo.reliveCd > 0)
		{
			resurrectionLbl.text = I18nMessagesManager.gettext("等待复活:")+DateUtil.getTimeString(_dto.playerInfo.reliveCd,true);
			// The active-state checks skip toggling the button when it is already in the wanted
			// state.
			if(!NGUITools.GetActive(speedUpBtn.gameObject))
			{
				NGUITools.SetActiveSelf (speedUpBtn.gameObject, true);
			}
		}
		else
		{
			resurrectionLbl.text = string.Empty;
			if(NGUITools.GetActive(speedUpBtn.gameObject))
			{
				NGUITools.SetActiveSelf (speedUpBtn.gameObject, false);
			}
		}
	}

	void OnSpeedUpBtn()
	{
		int cost = (int)AppUtils.getBaseFactor(1377,5);
		string text = AppUtils.toText(I18nMessagesManager.gettext("清除复活cd需要消耗{}元宝"), cost.ToString());
		WindowManager.openConfirmWindowUserDefault(text, I18nMessagesManager.gettext("确认"),  delegate() {

			// Gold is checked only after the player confirms. On a shortfall, a recharge offer
			// appears only in in-app-purchase builds, and no relive request is sent.
			if (!AppUtils.CheckGoldPass(cost, true))
			{
				if (Version.IsInAppPurchase)
				{
					WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("元宝不足，是否充值"), I18nMessagesManager.gettext("充值"), delegate() {
						ProxyPayModule.Open(ProxyPay.AppType.PAY);
					}, I18nMessagesManager.gettext("取消"), null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false, null);
				}
				return;
			}


			ServiceRequestAction.requestServer(com.obrevel.xy.services.BossActivityService.relive(), I18nMessagesManager.gettext("复活"),  delegate(cn.gecko.broadcast.GeneralResponse e) {
				TipManager.AddGreenTip(I18nMessagesManager.gettext("复活成功")) ; 
				// The countdown is cleared here on success, without waiting for a player-info
				// push.
				_dto.playerInfo.reliveCd = 0;
				SetReliveCd();
			});}, null, null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false, null);
	}

	public void OnBossUpdateNotify()
	{
		_dto = BossModel.Instance.activityInfo;
		SetHp();
	}

	void OnTime()
	{
		if(_dto != null)
		{
			// The current value is shown before the decrement, so a cd of 3 displays 3 and becomes
			// 2. The clamp keeps it from going below 0.
			SetReliveCd();
			_dto.playerInfo.reliveCd--;
			if(_dto.playerInfo.reliveCd < 0)
			{
				_dto.playerInfo.reliveCd = 0;
			}
		}
	}

	void OnPlayerBossActivityInfoUpdateNotify()
	{
		_dto = BossModel.Instance.activityInfo;
		SetReliveCd();
	}

	public void Destroy()
	{
		CancelInvoke();
		BossModel.Instance.OnBossUpdateNotify -= OnBossUpdateNotify;
		BossModel.Instance.OnPlayerBossActivityInfoUpdateNotify -= OnPlayerBossActivityInfoUpdateNotify;
	}
}
