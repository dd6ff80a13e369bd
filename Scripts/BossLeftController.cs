/*
 * Shows the player's inspire buff and buys another stack for gold, through a confirm dialog the
 * player can turn off. SetData reads only the first buff in BossModel's playerInfo, and runs again
 * whenever the model raises its player-info event. The inspire request's success callback only
 * shows a tip, so the label refreshes through that event.
 */
using UnityEngine;
using com.obrevel.xy.modules.activitys.boss.dto;

using com.obrevel.xy.services;

public class 
BossLeftController : MonoBehaviour
{
	public UISprite effectSprite;
	public UILabel effectLabel;

	BossActivityInfoDto _dto;

	/// <summary>
	/// Because this is static, the "don't show again" choice applies to every instance and outlives
	/// any one controller.
	/// </summary>
	static bool isShowLockTip = true;
	void Awake()
	{
		BossModel.Instance.OnPlayerBossActivityInfoUpdateNotify += OnPlayerBossActivityInfoUpdateNotify;
	}

	public void SetData()
	{
		_dto = BossModel.Instance.activityInfo;

		if(_dto.playerInfo.buffs !=null && _dto.playerInfo.buffs.Count>0)
		{

			if(_dto.playerInfo.buffs[0].buff != null)
			{
				// buffValue is divided by 100 for the percentage, so 1000 shows as 10%. The buff
				// id is shown instead when the buff definition is null.
				effectLabel.text =_dto.playerInfo.buffs[0].buff.name +": "+ (_dto.playerInfo.buffs[0].buffValue/100)+"%";
			}
			else
			{
				effectLabel.text =_dto.playerInfo.buffs[0].buffId +": "+ (_dto.playerInfo.buffs[0].buffValue/100)+"%";
			}
		}
		else
		{
			effectLabel.text = I18nMessagesManager.gettext("无激励效果");
		}
	}

	void OnAddPowerBtn()
	{
		// The cap is checked on the first buff's size. At 10 or more the purchase is refused with
		// a tip.
		if(_dto.playerInfo.buffs != null && _dto.playerInfo.buffs.Count > 0 && _dto.playerInfo.buffs[0].size >= 10)
		{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("已经叠加了10层")) ; 
			return;
		}

		int cost = (int)AppUtils.getBaseFactor(1376,0);

		if(isShowLockTip)
		{
			WindowManager.openConfirmCheckBoxWindowUserDefault(
				AppUtils.toText(I18nMessagesManager.gettext("花费{}元宝，使宠物的物理、法术伤害提升10%，最多可叠加10次，活动结束后消除"),cost.ToString()), 
				I18nMessagesManager.gettext("确认"), 
				handleInspire, 
				I18nMessagesManager.gettext("取消"), 
				null, 
				I18nMessagesManager.gettext("不再提示"),
				IsShowLockTip
				, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
		}
		else
		{
			handleInspire();
		}

	}

	void handleInspire()
	{
		// The cost is read again here because the checkbox path can skip OnAddPowerBtn's dialog.
		int cost = (int)AppUtils.getBaseFactor(1376,0);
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
		ServiceRequestAction.requestServer(com.obrevel.xy.services.BossActivityService.inspire(), I18nMessagesManager.gettext("激励"),  delegate(cn.gecko.broadcast.GeneralResponse e) {
			TipManager.AddGreenTip(I18nMessagesManager.gettext("激励成功")) ;  
		});
	}

	void IsShowLockTip(bool b)
	{
		// A checked box (true) turns the confirm dialog off.
		isShowLockTip = !b;
	}

	void OnPlayerBossActivityInfoUpdateNotify()
	{
		SetData();
	}

	public void Destroy()
	{
		BossModel.Instance.OnPlayerBossActivityInfoUpdateNotify -= OnPlayerBossActivityInfoUpdateNotify;
	}
}
