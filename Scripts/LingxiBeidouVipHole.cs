/*
 * Shows a VIP-only growth hole whose look and behaviour depend on whether the player's VIP record
 * has openVipHole set. Start skips all setup when HoleID is not positive. Otherwise it runs the
 * base setup, and InitStatus sets the addition label, refreshes sprites and colours, and registers
 * the cool-down handler. RefreshStatus with forceVip shows the open look regardless. Clicking an
 * unopened hole offers recharge, while an opened one forwards HoleID to onOpenedHoleClicked.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.pet.data;

public class LingxiBeidouVipHole : LingxiBeidouHole
{
	public UISprite vipSprite;
	public UISprite additionUpSprite;
	public UILabel additionTipLabel;
	
	private bool isVipOnStart = false;
	
	#region 逻辑处理
	public bool isFunOpen
	{
		get
		{
			bool yearVip = true; // Java 目前没有年费vip标识，默认true
			return PlayerModel.Instance.GetVip().vip.openVipHole == yearVip;
		}
	}

	protected override void Start()
	{
		if(HoleID <= 0)
		{
			Debug.LogError("HoleID <= 0");
			return;
		}
		
		base.Start();
		InitStatus();
		
		isVipOnStart = isFunOpen;
	}
	
	private void InitStatus()
	{
		InitPrivate();
		InitLabel();
		RefreshStatus(false);
		
		RegisterCoolDownHandler();
	}
	
	private void InitLabel()
	{
		additionTipLabel.text = "50%";
	}
	
	public void RefreshStatus(bool forceVip = false)
	{
		if( isFunOpen || forceVip)
		{
			vipSprite.spriteName = "vip";
			additionUpSprite.spriteName = "addition";
			holeNameLabel.color = Color.white;
			additionTipLabel.color = Color.white;
			
			ShowBoxStatusMessage();

			// When the hole is open and not cooling down, OnFinished runs straight away.
			if(!isCoolDowning)
			{
				OnFinished();
			}
		}
		else
		{
			HideBoxStatusMessage();
			
			vipSprite.spriteName = "vipGray";
			additionUpSprite.spriteName = "additionGray";
			holeNameLabel.color = Color.gray;
			additionTipLabel.color = Color.gray;
		}
	}

	protected override void OnHoldButtonClicked()
	{
		if(!isFunOpen)
		{
			//如果vip等级不够  提示消费充值
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("[FFCC33]帝星[-]需要VIP2才可以开启，可以获得[00CC33]1.5倍[-]的收益，是否现在充值成为[00CC33]VIP2[-]?")
			                                           , I18nMessagesManager.gettext("充值"),
			                                           delegate {
				ProxyPayModule.Open (-23);
			}, null);

			return;
		}
		if(onOpenedHoleClicked != null)
		{
			onOpenedHoleClicked(HoleID);
		}
	}
	#endregion
}
