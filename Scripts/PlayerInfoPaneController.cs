/*
 * Drives the main-screen player HUD: the head portrait, level, silver and gold, point and pact
 * counters, VIP badge, scene name, hero coordinates and a grid of activity shortcut buttons. Start
 * subscribes handlers to many model singletons and then renders the current player once, and
 * OnDestroy removes or nulls those same hooks. Most handlers switch a button's active state or red
 * circle and then call ActivityGroup.Reposition so the grid closes the gaps. Escort, online reward
 * and guild battle state arrive through server request callbacks or model events and are kept in a
 * few private fields between calls.
 */
using System;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.activitys.dto;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.treasure.data;
using com.obrevel.xy.modules.treasure.dto;
using com.obrevel.xy.services;
using UnityEngine;
public class PlayerInfoPaneController : MonoBehaviour
{
	public UISprite HeadSprite;

	public UILabel SilverLabel;

	public UILabel GoldLabel;

	public UILabel PointLabel;

	public UILabel PactLabel;

	public UILabel ScenesName;

	public UISprite VipSprite;

	public UISprite dailyTipMark;

	public GameObject JournalButton;

	public GameObject PointBtn;

	public UIGrid ActivityGroup;

	public UIGrid ActivityTipsGroup;

	public MainUIBtnSprite activityBtn;

	public MainUIBtnSprite payBtn;

	public MainUIBtnSprite vipBtn;

	public MainUIBtnSprite mallBtnObj;

	public GameObject facebookBindBtn;

	public GameObject dailyBtn;

	public GameObject petDrawBtn;

	public MainUIBtnSprite bossBtn;

	public MainUIBtnSprite newBieBtn;

	public MainUIBtnSprite onLineRewardBtn;

	public MainUIBtnSprite guildBattleBtn;

	public MainUIBtnSprite guildBattleRankBtn;

	public MainUIBtnSprite activityTipsBtn;

	public GameObject downLoadBtnObj;

	public GameObject downLoadBtnEffect;

	public UILabel positionLbl;

	public TreasureController _treasureController;

	public UILabel playerLvLbl;

	public GameObject UpgradeEffect;

	public EscortContainer escortContainer;

	public GameObject lymTipMark;

	public UpgradeRewardButton upgradeRewardButton;

	/// <summary>
	/// Set when the online reward countdown ends, either from a zero remainTime or from the timer
	/// callback. Cleared after a successful claim, and OnClickOnlineReward checks it before sending
	/// a claim request.
	/// </summary>
	private bool _getOnlineReward;

	/// <summary>
	/// Last silver value shown. Zero means no value has been shown yet, so the first update does
	/// not flicker.
	/// </summary>
	private int _silver;

	private int _gold;

	private Vector3 playerV3 = Vector3.zero;

	/// <summary>
	/// Buff notify from the last ShowEscortContainer call, kept so the asynchronous escort DTO
	/// reply can fill the container with it.
	/// </summary>
	private PlayerBuffNotify playerOwnBuffNotify;

	private void Start()
	{
		NGUITools.SetActiveSelf(bossBtn.gameObject, false);
		TreasureNotifyListener.OnTreasureNotify += OnTreasureNotify;
		WorldManager.Instance.OnSceneChanged += OnSceneChanged;
		PlayerModel.Instance.OnPlayerUpgrade += OnPlayerUpgrade;
		PlayerModel.Instance.OnPlayerDtoInit += OnPlayerDtoInit;
		PlayerModel.Instance.OnWealthChanged += OnWealthChanged;
		PlayerModel.Instance.OnVipChanged += OnVip;
		PlayerModel.Instance.OnFistPayActivety += setPayBtnAndVipState;
		PlayerModel.Instance.OnHasActivety += setActivetyBtnState;
		PlayerModel.Instance.OnHasActivetyReward += setActivetyBtnState;
		PlayerModel.Instance.OnNewGuy += OnNewGuy;
		PlayerModel.Instance.OnFirstPay += OnFirstPay;
		SceneStoryManager.Instance.OnPlotFinish += OnPlotFinish;
		PlayerModel.Instance.OnShowOrHideDownLoadBtnCallBack = UpdateDownLoadBtnActive;
		PlayerModel.Instance.OnShowOrHideJuBaoBtnCallBack = UpdateJubaoBtnState;
		BossModel.Instance.OnBossActivityEnter += OnBossActivityEnter;
		BossModel.Instance.OnBossActivityEnd += OnBossActivityEnd;
		ActivityTipsModel.Instance.OnUpdateActivityTipsItemCallBack = UpdateActivityTipsItem;
		PlayerBuffControl.Instance._callBcakShowPlayerEscortContainer = ShowEscortContainer;
		PlayerBuffControl.Instance.callWhenEscortTimeUp += WhenEscortTimeUp;
		LoginManager.Instance._callBackReLoginSuccess += CallBackReLoginSuccess;
		BaseUIInfoManager.Instance._callDailyTipMarkState = DailyTipMarkActive;
		GuildBattleModel.Instance.OnHasGuildBattleActivety = OnHasGuildBattleActivety;
		GuildBattleModel.Instance.OnGuildBattleEnd = OnGuildBattleEnd;
		GuildBattleModel.Instance.OnShowGuildBattleRankBtn = OnShowGuildBattleRankBtn;
		GuildBattleModel.Instance.OnGuildBattleClean = OnHideGuildBattleRankBtn;
		// Subscribing alone would leave the panel blank until the next event, so the current
		// player is rendered here once.
		OnPlayerDtoInit(PlayerModel.Instance.GetPlayer());
		PlayerModel.Instance._onCallBackInitUserData += AfterInitUserData;
		PetDrawExUIInfoModel.Instance._callBackTipMarkState += SetPetDrawTipMarkActive;
		UpgradeRewardController.Instance.OnInitUpgradeRewardEvent += OnUpgradeRewardInit;
	}

	private void CheckFacebookBind()
	{
	}

	private void OnCheckBindResponse(GeneralResponse response)
	{
	}

	private void CallBackReLoginSuccess()
	{
		GetOnLineBonusData();
	}

	private void Update()
	{
		// The hero coordinates update only on every sixth frame. The world z axis is shown as "y",
		// and both values are rounded up with Ceil, so x = 12.2 shows as 13.
		if (Time.frameCount % 6 == 0 && positionLbl != null)
		{
			WorldView worldView = WorldManager.Instance.GetWorldView();
			if (worldView != null && worldView.GetHeroView() != null)
			{
				positionLbl.text = "x:" + Mathf.Ceil(worldView.GetHeroView().transform.position.x) + " y:" + Mathf.Ceil(worldView.GetHeroView().transform.position.z);
			}
		}
	}

	private void OnDestroy()
	{
		TreasureNotifyListener.OnTreasureNotify -= OnTreasureNotify;
		WorldManager.Instance.OnSceneChanged -= OnSceneChanged;
		PlayerModel.Instance.OnPlayerUpgrade -= OnPlayerUpgrade;
		PlayerModel.Instance.OnPlayerDtoInit -= OnPlayerDtoInit;
		PlayerModel.Instance.OnWealthChanged -= OnWealthChanged;
		PlayerModel.Instance.OnVipChanged -= OnVip;
		PlayerModel.Instance.OnFistPayActivety -= setPayBtnAndVipState;
		PlayerModel.Instance.OnHasActivety -= setActivetyBtnState;
		PlayerModel.Instance.OnHasActivetyReward -= setActivetyBtnState;
		PlayerModel.Instance.OnNewGuy -= OnNewGuy;
		PlayerModel.Instance.OnFirstPay = null;
		PlayerModel.Instance.OnShowOrHideDownLoadBtnCallBack = null;
		PlayerModel.Instance.OnShowOrHideJuBaoBtnCallBack = null;
		ActivityTipsModel.Instance.OnUpdateActivityTipsItemCallBack = null;
		PlayerBuffControl.Instance._callBcakShowPlayerEscortContainer = null;
		PlayerBuffControl.Instance.callWhenEscortTimeUp -= WhenEscortTimeUp;
		BaseUIInfoManager.Instance._callDailyTipMarkState = null;
		SceneStoryManager.Instance.OnPlotFinish -= OnPlotFinish;
		BossModel.Instance.OnBossActivityEnter -= OnBossActivityEnter;
		BossModel.Instance.OnBossActivityEnd -= OnBossActivityEnd;
		LoginManager.Instance._callBackReLoginSuccess -= CallBackReLoginSuccess;
		GuildBattleModel.Instance.OnHasGuildBattleActivety = null;
		GuildBattleModel.Instance.OnGuildBattleEnd = null;
		GuildBattleModel.Instance.OnShowGuildBattleRankBtn = null;
		GuildBattleModel.Instance.OnGuildBattleClean = null;
		PlayerModel.Instance._onCallBackInitUserData -= AfterInitUserData;
		PetDrawExUIInfoModel.Instance._callBackTipMarkState -= SetPetDrawTipMarkActive;
		UpgradeRewardController.Instance.OnInitUpgradeRewardEvent -= OnUpgradeRewardInit;
	}

	/// <summary>
	/// Runs on level-up. Feature buttons that unlock by level are checked again, and the newbie and
	/// upgrade reward buttons are refreshed.
	/// </summary>
	private void OnPlayerUpgrade(XYPlayerDto dto)
	{
		petDrawBtn.SetActive(FunctionPermissionConst.liangYiMen());
		JournalButton.SetActive(FunctionPermissionConst.journal());
		UIManager.Instance.UpdateAutoHangUpFunctionPermission();
		UpdateNewBieBtnState();
		upgradeRewardButton.UpdateGrade();
	}

	private void OnPlayerDtoInit(XYPlayerDto dto)
	{
		// Fixed scale set on the portrait before the gender sprite is chosen. A gender of 1 picks
		// the boy head, and any other value picks the girl head.
		HeadSprite.transform.localScale = new Vector3(105f, 98f, 1f);
		if (dto.gender == 1)
		{
			HeadSprite.spriteName = "head_boy";
		}
		else
		{
			HeadSprite.spriteName = "head_girl";
		}
		HeadSprite.MakePixelPerfect();
		// The level goes through UpdatePlayerLvInMainUI, which compares it with the level already
		// on the label. On the first render the label is empty, so no upgrade effect plays.
		UpdatePlayerLvInMainUI(dto.grade);
		OnWealthChanged(dto.wealth);
		setPayBtnAndVipState();
		setActivetyBtnState();
		OnNewGuy();
		JudgeShowMallBtnObj();
		JudgeShowDailyBtnObj();
		JournalButton.SetActive(FunctionPermissionConst.journal());
		PointBtn.SetActive(false);
		SetPetDrawTipMarkActive(PetDrawExUIInfoModel.Instance.showTipMark);
		petDrawBtn.SetActive(FunctionPermissionConst.liangYiMen());
	}

	/// <summary>
	/// A label flickers only when its cached value is non-zero and differs from the new one. Values
	/// above 1,000,000 are shown in units of 10,000 with a localized suffix, and integer division
	/// drops the rest. For example, 1,234,567 shows as "123" plus the suffix, while exactly
	/// 1,000,000 is shown in full.
	/// </summary>
	private void OnSilverOrGoldChanged(WealthNotify notify)
	{
		if (_silver != 0 && _silver != notify.silver)
		{
			// The flicker component is reused if the label already has one, so repeated changes do
			// not stack components.
			SpriteFlickerEx spriteFlickerEx = SilverLabel.gameObject.GetComponent<SpriteFlickerEx>();
			if (spriteFlickerEx == null)
			{
				spriteFlickerEx = SilverLabel.gameObject.AddComponent<SpriteFlickerEx>();
			}
			spriteFlickerEx.repeatRate = 0.5f;
			spriteFlickerEx.Play();
		}
		_silver = notify.silver;
		if (notify.silver > 1000000)
		{
			SilverLabel.text = (notify.silver / 10000).ToString() + I18nMessagesManager.gettext("万");
		}
		else
		{
			SilverLabel.text = notify.silver.ToString();
		}
		if (_gold != 0 && _gold != notify.gold)
		{
			SpriteFlickerEx spriteFlickerEx2 = GoldLabel.gameObject.GetComponent<SpriteFlickerEx>();
			if (spriteFlickerEx2 == null)
			{
				spriteFlickerEx2 = GoldLabel.gameObject.AddComponent<SpriteFlickerEx>();
			}
			spriteFlickerEx2.repeatRate = 0.5f;
			spriteFlickerEx2.Play();
		}
		_gold = notify.gold;
		if (notify.gold > 1000000)
		{
			GoldLabel.text = (notify.gold / 10000).ToString() + I18nMessagesManager.gettext("万");
		}
		else
		{
			GoldLabel.text = notify.gold.ToString();
		}
	}

	/// <summary>
	/// With b true, the container is filled at once from the locally known escort NPC. With b
	/// false, the escort DTO is requested from the server first, and GetMyEscortDtoSuccess fills
	/// the container later using the cached notify.
	/// </summary>
	private void ShowEscortContainer(PlayerBuffNotify notify, bool b)
	{
		playerOwnBuffNotify = notify;
		if (escortContainer == null)
		{
			return;
		}
		if (b)
		{
			Npc escortNpc = ProxyEscortModule.GetEscortNpc();
			SetEscortContainer(b: true);
			escortContainer.SetNotify(notify, escortNpc);
		}
		else
		{
			ServiceRequestAction.requestServer(EscortService.getEscortDto(), string.Empty, GetMyEscortDtoSuccess, GetMyEscortDtoFail);
		}
	}

	private void GetMyEscortDtoSuccess(GeneralResponse e)
	{
		// The reply is stored on ProxyEscortModule before GetEscortNpc is called, because that
		// lookup then resolves against the new DTO. The container is shown only when both an NPC
		// and a cached notify are present.
		EscortDto escortDto = e as EscortDto;
		ProxyEscortModule.MyEscortDto = escortDto;
		Npc escortNpc = ProxyEscortModule.GetEscortNpc();
		if (escortNpc != null && playerOwnBuffNotify != null)
		{
			SetEscortContainer(b: true);
			escortContainer.SetNotify(playerOwnBuffNotify, escortNpc);
		}
	}

	private void GetMyEscortDtoFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
		ProxyEscortModule.MyEscortDto = null;
	}

	/// <summary>
	/// Tears down the escort in order: it hides the container, destroys the NPC cell and clears its
	/// reference, cancels the buff cooldown keyed by buffStr plus buffId, clears the guide path and
	/// idles the hero. It then drops the escort DTO before asking the path finder to choose the
	/// next mission or escort move.
	/// </summary>
	private void WhenEscortTimeUp(PlayerBuffNotify notify)
	{
		SetEscortContainer(b: false);
		if (PlayerBuffControl.Instance.GetEscortNpcCell() != null)
		{
			NGUITools.Destroy(PlayerBuffControl.Instance.GetEscortNpcCell());
			PlayerBuffControl.Instance.SetEscortNpcCell(null);
		}
		// The expiry tip is shown only when the remaining time is exactly zero.
		if (notify.remainTime == 0L)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("押镖时间到，请重新押镖"));
		}
		CoolDownManager.Instance.CancelCoolDown(BuffItem.buffStr + notify.buffId);
		MissionGuidePathFinder.Instance.ClearNpcPath();
		GameObject heroView = WorldManager.Instance.GetHeroView();
		if (heroView != null)
		{
			heroView.GetComponent<PlayerView>().StopAndIdle();
		}
		ProxyEscortModule.MyEscortDto = null;
		MissionGuidePathFinder.Instance.JudgeMissionOrEscort(isMove: true);
	}

	/// <summary>
	/// The escort container shares a UITable with the treasure controller. The table is
	/// repositioned after the toggle, so the parent of _treasureController must carry a UITable.
	/// </summary>
	private void SetEscortContainer(bool b)
	{
		if (!(escortContainer == null))
		{
			escortContainer.gameObject.SetActive(b);
			_treasureController.transform.parent.GetComponent<UITable>().repositionNow = true;
		}
	}

	private void OnWealthChanged(WealthNotify notify)
	{
		OnSilverOrGoldChanged(notify);
		// The point cap is the grade's maxPoint plus the VIP appendPlayerPoint when a VIP record
		// exists. For example, 100 + 20 shows "57/120". The pact cap is static config 1367 plus
		// the VIP pact bonus.
		int num = PlayerModel.Instance.GetPlayer().expGrade.maxPoint;
		if (PlayerModel.Instance.GetVip() != null && PlayerModel.Instance.GetVip().vip != null)
		{
			num += PlayerModel.Instance.GetVip().vip.appendPlayerPoint;
		}
		PointLabel.text = notify.point + "/" + num;
		int num2 = AppUtils.GetStaticConfigValue(1367);
		if (PlayerModel.Instance.GetVip() != null && PlayerModel.Instance.GetVip().vip != null)
		{
			num2 += PlayerModel.Instance.GetVip().vip.pact;
		}
		PactLabel.text = notify.pact + "/" + num2;
	}

	public void OnPointBtn()
	{
		// The confirm dialog opens only when CheckNeedBuyPowerPoint(1) allows it. The purchase
		// itself runs in the confirm callback.
		if (AppUtils.CheckNeedBuyPowerPoint(1))
		{
			string text = I18nMessagesManager.gettext("需要花费20元宝恢复20点体力");
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("购买体力"), text, I18nMessagesManager.gettext("购买"), delegate
			{
				AppUtils.BuyPowerPoint();
			}, I18nMessagesManager.gettext("取消"));
		}
	}

	public void OnPlayerInfoBtn()
	{
		AudioManager.Instance.PlaySound("sound_UI/sound_button_01");
		ProxyMainModule.Open();
	}

	public void OnTestBtn()
	{
		ProxyTestModule.OpenWithInfo("hahahaha");
	}

	private void OnSceneChanged(SceneDto dto)
	{
		ScenesName.text = dto.name;
	}

	public void onScenesName()
	{
		// Each link in the scene chain is null-checked before sceneType is read. The map opens for
		// every scene type except 3.
		if (WorldManager.Instance.getWorldModel() != null && WorldManager.Instance.getWorldModel().GetSceneDto() != null && WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap != null && WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType != 3)
		{
			UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("世界地图"), I18nMessagesManager.gettext("点击右上角场景名字"));
			ProxyMapAndScenesModule.Open();
		}
	}

	private void OnTreasureNotify(PlayerTreasureDto treasureDto_)
	{
		if (treasureDto_ == null)
		{
			Debug.LogError("treasureDto == null");
			return;
		}
		// packItemUniqueId arrives as a string and must parse as a long. If it does not parse, the
		// error is logged and the notify is ignored, so no treasure guide starts.
		long result = -1L;
		if (!long.TryParse(treasureDto_.packItemUniqueId, out result))
		{
			Debug.LogError($"Parse Error!!! content:{treasureDto_.packItemUniqueId}");
			return;
		}
		Debug.Log("Player ID: " + PlayerModel.Instance.GetPlayer().id + ", Treasure ID : " + treasureDto_.treasureId + ",  Treasure packItem UniqueId : " + treasureDto_.packItemUniqueId);
		// The success tips and the closing of the main module happen only when the treasure
		// controller accepts the treasure.
		if (_treasureController.SetTreasure(result, treasureDto_.treasureId))
		{
			TipManager.AddGreenTip(I18nMessagesManager.gettext("藏宝图使用成功,已开启寻宝指引"));
			Treasure dtoByCls = DataCache.getDtoByCls<Treasure>(treasureDto_.treasureId);
			string treasureDescription = TreasureTipGroup.GetTreasureDescription(dtoByCls);
			TipManager.AddGreenTip(I18nMessagesManager.gettext("宝藏在") + treasureDescription);
			ProxyMainModule.Close();
		}
	}

	private void OnVip(VipDto dto)
	{
		// A vipId above zero hides the VIP shortcut and shows the badge "vip" + vipId, so vipId 3
		// gives "vip3". Otherwise the shortcut is shown with the "vip_off" badge, moved to a
		// different offset.
		if (dto != null && dto.vipId > 0)
		{
			NGUITools.SetActive(vipBtn.gameObject, false);
			VipSprite.spriteName = "vip" + dto.vipId;
			VipSprite.transform.localPosition = new Vector3(-2f, 2f, -1f);
			vipBtn.SetCircleActive(b: false);
		}
		else
		{
			NGUITools.SetActive(vipBtn.gameObject, true);
			VipSprite.spriteName = "vip_off";
			VipSprite.transform.localPosition = new Vector3(8f, 0f, -1f);
			vipBtn.SetCircleActive(b: true);
		}
		VipSprite.MakePixelPerfect();
		ActivityGroup.Reposition();
		// Both caps are recomputed here from the stored wealth, because a VIP change alters them
		// without a wealth event. The point cap reads the VIP from the model, while the pact cap
		// uses the passed dto.
		int num = PlayerModel.Instance.GetPlayer().expGrade.maxPoint;
		if (PlayerModel.Instance.GetVip() != null && PlayerModel.Instance.GetVip().vip != null)
		{
			num += PlayerModel.Instance.GetVip().vip.appendPlayerPoint;
		}
		PointLabel.text = PlayerModel.Instance.GetWealth().point + "/" + num;
		int num2 = AppUtils.GetStaticConfigValue(1367);
		if (dto != null && dto.vip != null)
		{
			num2 += dto.vip.pact;
		}
		PactLabel.text = PlayerModel.Instance.GetWealth().pact + "/" + num2;
	}

	private void OnPlotFinish(int plotId)
	{
		JournalButton.SetActive(FunctionPermissionConst.journal());
	}

	private void OnOpenManualButtonClicked()
	{
		ProxyJournalModule.Open();
	}

	private void setPayBtnAndVipState()
	{
		// OnVip runs first and may show the VIP button. During the first-pay activity the lines
		// below then hide it again, so the gift button takes its place, and this order must be
		// kept.
		OnVip(PlayerModel.Instance.GetVip());
		if (PlayerModel.Instance.IsFistPayActivety())
		{
			payBtn.SetCircleActive(b: true);
			payBtn.btnSprite.spriteName = "giftBtn";
			NGUITools.SetActive(vipBtn.gameObject, false);
			NGUITools.SetActive(payBtn.gameObject, true);
		}
		else
		{
			payBtn.SetCircleActive(b: false);
			payBtn.btnSprite.spriteName = "payBtn";
			NGUITools.SetActive(payBtn.gameObject, false);
		}
		ActivityGroup.Reposition();
	}

	private void setActivetyBtnState()
	{
		if (PlayerModel.Instance.HasActivety())
		{
			NGUITools.SetActive(activityBtn.gameObject, true);
			// The red circle follows whether an activity reward is waiting. The button is shown
			// only while the model reports an activity.
			activityBtn.SetCircleActive(PlayerModel.Instance.HasActivetyReward());
		}
		else
		{
			NGUITools.SetActive(activityBtn.gameObject, false);
		}
		ActivityGroup.Reposition();
	}

	private void OnPayBtnSprite()
	{
		// During the first-pay activity the same button opens the first-pay page instead of the
		// normal pay page.
		if (PlayerModel.Instance.IsFistPayActivety())
		{
			ProxyPayModule.OpenFirstPay();
		}
		else
		{
			ProxyPayModule.Open();
		}
	}

	private void OnActivityBtnSprite()
	{
		ProxyOperatingActivitiesModule.Open();
	}

	private void OnShowVip()
	{
		ProxyMainModule.OpenVip();
	}

	public void OnFirstPay()
	{
		if (!(mallBtnObj == null))
		{
			mallBtnObj.SetCircleActive(b: true);
		}
	}

	private void OnOpenMissionButtonClicked()
	{
		ProxyMainModule.OpenAcceptedMission();
	}

	private void OpenSingleDailyView()
	{
		// Non-short-circuit OR of four daily feature permissions. The daily panel opens if any one
		// of them is unlocked, which matches the rule JudgeShowDailyBtnObj uses for showing the
		// button.
		bool flag = FunctionPermissionConst.dailyVitality() | FunctionPermissionConst.dailySign() | FunctionPermissionConst.dailyInstance() | FunctionPermissionConst.dailyBoss();
		if (flag)
		{
			ProxySingleDailyMissionContent.OpenDailyContent();
		}
		else
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("等级不足，日常面板无法开启"));
		}
	}

	private void OpenSingleMallView()
	{
		// Opening the mall clears the red circle that OnFirstPay set.
		if (!(mallBtnObj == null))
		{
			mallBtnObj.SetCircleActive(b: false);
		}
		ProxySingleMallNavigatorContent.Open();
	}

	public void UpdatePlayerLvInMainUI(int _grade)
	{
		if (playerLvLbl != null)
		{
			// The label text holds the previously shown grade and is parsed with int.Parse, so it
			// must be empty or numeric. The effect plays only when the grade rises while the label
			// is active in the hierarchy, for example from "29" to 30.
			string text = playerLvLbl.text;
			if (!string.IsNullOrEmpty(text))
			{
				int num = int.Parse(text);
				if (_grade > num && UpgradeEffect != null && playerLvLbl.gameObject.activeInHierarchy)
				{
					string effectName = "Common/Eff_game/eff_UI_IconEffects_009";
					ProxyPlayEffectModule.PlayEff(effectName, OnEffectDestroy, UpgradeEffect);
				}
			}
			playerLvLbl.text = _grade.ToString();
		}
	}

	private void OnEffectDestroy()
	{
	}

	private void JudgeShowMallBtnObj()
	{
		if (FunctionPermissionConst.mall())
		{
			mallBtnObj.gameObject.SetActive(value: true);
		}
		else
		{
			mallBtnObj.gameObject.SetActive(value: false);
		}
	}

	private void JudgeShowDailyBtnObj()
	{
		bool flag = FunctionPermissionConst.dailyVitality() | FunctionPermissionConst.dailySign() | FunctionPermissionConst.dailyInstance() | FunctionPermissionConst.dailyBoss();
		if (flag)
		{
			dailyBtn.SetActive(value: true);
		}
		else
		{
			dailyBtn.SetActive(value: false);
		}
	}

	private void OnClickDownLoadBtn()
	{
		ProxyDownloadPanel.Open();
	}

	private void UpdateDownLoadBtnActive()
	{
		if (downLoadBtnObj != null)
		{
			// The button and its effect follow flags on ProxyDownloadPanel. Once an effect object
			// exists it is only toggled, and the method returns early.
			downLoadBtnObj.SetActive(ProxyDownloadPanel._needToDownLoad);
			if (downLoadBtnEffect != null)
			{
				downLoadBtnEffect.SetActive(ProxyDownloadPanel._needToShowEffect);
				return;
			}
			if (!ProxyDownloadPanel._needToShowEffect)
			{
				return;
			}
			// When no effect object is assigned but one is needed, it is spawned from the resource
			// pool asynchronously. The callback stores it in downLoadBtnEffect, so later calls
			// take the toggle path above.
			string text = "Common/Eff_game/eff_UI_IconEffects_019";
			ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/" + text, delegate(UnityEngine.Object inst)
			{
				GameObject gameObject = inst as GameObject;
				if (!(gameObject == null))
				{
					downLoadBtnEffect = Utility.AddPoolChild(downLoadBtnObj, gameObject, 1f, 3f, -1f);
					// The particles are scaled by 180 to match the UI button scale and turned 180
					// degrees around Y.
					float scale = 180f;
					ParticleScaler component = downLoadBtnEffect.GetComponent<ParticleScaler>();
					if (component != null)
					{
						component.SetscaleMultiple(scale);
					}
					downLoadBtnEffect.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
				}
			});
		}
	}

	private void OnBossView()
	{
		// Scene type 7 gets a different confirmation text. Both branches enter BossModel.sceneId,
		// which is read when the player confirms rather than when the dialog opens.
		if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 7)
		{
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("进入岁阴秽土将放弃本次迷宫，是否确定？"), I18nMessagesManager.gettext("确定"), delegate
			{
				WorldManager.Instance.Enter(BossModel.Instance.sceneId);
			}, I18nMessagesManager.gettext("取消"));
		}
		else
		{
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("前往百邪侵岁，封妖屠魔，是否确定？"), I18nMessagesManager.gettext("确定"), delegate
			{
				WorldManager.Instance.Enter(BossModel.Instance.sceneId);
			}, I18nMessagesManager.gettext("取消"));
		}
	}

	private void UpdateJubaoBtnState()
	{
		// flag shows the tab and flag2 lights the effect. If the pot is overdue, the tab is shown
		// only when it was bought, with no effect. If it is still active, the tab is shown and the
		// effect is lit when it has not been bought. hasRebate is passed as the twinkle flag.
		bool flag = false;
		bool flag2 = false;
		bool hasRebate = ProxyJuBaoPotModule.hasRebate;
		if (ProxyJuBaoPotModule.overdue)
		{
			if (ProxyJuBaoPotModule.isbuy)
			{
				flag = true;
			}
		}
		else
		{
			flag = true;
			if (!ProxyJuBaoPotModule.isbuy)
			{
				flag2 = true;
			}
		}
		SetJubaoBtnState(flag, flag2, hasRebate);
	}

	private void OnBossActivityEnter(bool b)
	{
		// Visibility follows b, but the red circle is always switched on. OnBossActivityEnd clears
		// both.
		NGUITools.SetActiveSelf(bossBtn.gameObject, b);
		bossBtn.SetCircleActive(b: true);
		ActivityGroup.Reposition();
	}

	private void OnBossActivityEnd()
	{
		bossBtn.SetCircleActive(b: false);
		NGUITools.SetActiveSelf(bossBtn.gameObject, false);
		ActivityGroup.Reposition();
	}

	public void UpdateActivityTipsItem()
	{
		ActivityTipsMessageList activityTipsList = ActivityTipsModel.Instance.GetActivityTipsList();
		// The tips button is only ever shown here, when the list holds at least one entry. An
		// empty or null list leaves the button in its current state.
		if (activityTipsList != null && activityTipsList.list != null && activityTipsList.list.Count > 0)
		{
			activityTipsBtn.SetCircleActive(b: false);
			NGUITools.SetActiveSelf(activityTipsBtn.gameObject, true);
			ActivityGroup.Reposition();
		}
	}

	private void OnActivityTipsBtnSprite()
	{
		ProxyOperatingActivitiesModule.OpenActivityTips();
	}

	public void OnNewGuy()
	{
		NewGuyBenefitDto newGuyBenefitDto = PlayerModel.Instance.getNewGuyBenefitDto();
		// A missing benefit or a remainTime of zero turns the new-guy tab off, and reward slot 0
		// keeps its last value.
		if (newGuyBenefitDto == null || newGuyBenefitDto.remainTime == 0L)
		{
			ProxyNewBiePanel.newGuyTabToggle = false;
			UpdateNewBieBtnState();
			return;
		}
		ProxyNewBiePanel.newGuyTabToggle = true;
		// Slot 0 lights when the point reward is off cooldown with uses left, or the gold reward
		// is off cooldown with goldTimes no greater than maxGoldTimes. For example, pointCd 0 with
		// remainPointTimes 2 lights it.
		if ((newGuyBenefitDto.pointCd == 0L && newGuyBenefitDto.remainPointTimes > 0) || (newGuyBenefitDto.goldCd == 0L && newGuyBenefitDto.goldTimes <= newGuyBenefitDto.maxGoldTimes))
		{
			ProxyNewBiePanel.rewardFlags[0] = true;
		}
		else
		{
			ProxyNewBiePanel.rewardFlags[0] = false;
		}
		UpdateNewBieBtnState();
	}

	/// <summary>
	/// Slot 1 of the shared rewardFlags belongs to the seven-day tab, slot 0 to the new-guy tab and
	/// slot 2 to the treasure pot tab.
	/// </summary>
	public void SetNewGuyAchievementSprite(bool btnActive, bool effectActive = false)
	{
		ProxyNewBiePanel.sevenDayTabToggle = btnActive;
		ProxyNewBiePanel.rewardFlags[1] = effectActive;
		UpdateNewBieBtnState();
	}

	public void SetJubaoBtnState(bool btnActive, bool effectActive = false, bool twinkleActive = false)
	{
		ProxyNewBiePanel.juBaoPotTabToggle = btnActive;
		ProxyNewBiePanel.rewardFlags[2] = (effectActive || twinkleActive);
		UpdateNewBieBtnState();
	}

	public void UpdateNewBieBtnState()
	{
		// The button is shown when any tab toggle is on and any of the three tab permissions is
		// granted. Its red circle needs any reward flag together with the NewGuyTabToggle
		// permission in particular.
		bool flag = ProxyNewBiePanel.newGuyTabToggle || ProxyNewBiePanel.sevenDayTabToggle || ProxyNewBiePanel.juBaoPotTabToggle;
		bool flag2 = ProxyNewBiePanel.rewardFlags[0] || ProxyNewBiePanel.rewardFlags[1] || ProxyNewBiePanel.rewardFlags[2];
		if (newBieBtn != null)
		{
			NGUITools.SetActive(newBieBtn.gameObject, flag && (FunctionPermissionConst.JuBaoPotTabToggle() || FunctionPermissionConst.NewGuyTabToggle() || FunctionPermissionConst.SevenDayTabToggle()));
			newBieBtn.SetCircleActive(flag2 && FunctionPermissionConst.NewGuyTabToggle());
		}
		ActivityGroup.Reposition();
	}

	private void OnUpgradeRewardInit()
	{
		upgradeRewardButton.Refresh();
	}

	private void OnNewBieView()
	{
		ProxyNewBiePanel.Open();
	}

	private void OnOpenJournalButtonClicked()
	{
		ProxyJournalModule.Open();
	}

	private void GetOnLineBonusData()
	{
		ServiceRequestAction.requestServer(OnlineBonusService.onlineBonus(), "getOnlineBonusData", GetOnlineBonusDataSuccess, GetOnlineBonusDataFail);
	}

	private void GetOnlineBonusDataSuccess(GeneralResponse e)
	{
		PlayerOnlineBonusDto onlineBonusDto = e as PlayerOnlineBonusDto;
		SetOnlineRewardContent(onlineBonusDto);
	}

	/// <summary>
	/// A null DTO hides the button. A remainTime of 0 lights the circle and marks the reward
	/// claimable at once, and otherwise a countdown is started that calls WhenTimeFinish when it
	/// ends.
	/// </summary>
	private void SetOnlineRewardContent(PlayerOnlineBonusDto onlineBonusDto)
	{
		if (onlineBonusDto != null)
		{
			SetOnlineRewardBtnActive(b: true);
			if (onlineBonusDto.remainTime == 0)
			{
				onLineRewardBtn.SetCircleActive(b: true);
				WhenTimeFinish();
			}
			else if (onLineRewardBtn != null)
			{
				onLineRewardBtn.SetTimeLbl("OnlineRewardTime", onlineBonusDto.remainTime, WhenTimeFinish);
			}
		}
		else
		{
			SetOnlineRewardBtnActive(b: false);
		}
	}

	private void WhenTimeFinish()
	{
		onLineRewardBtn.SetText(I18nMessagesManager.gettext("领奖"));
		_getOnlineReward = true;
	}

	private void GetOnlineBonusDataFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
		SetOnlineRewardBtnActive(b: false);
	}

	private void SetOnlineRewardBtnActive(bool b)
	{
		if (!(onLineRewardBtn == null))
		{
			onLineRewardBtn.gameObject.SetActive(b);
			ActivityGroup.Reposition();
		}
	}

	/// <summary>
	/// Claims are refused until the countdown has finished and set _getOnlineReward.
	/// </summary>
	private void OnClickOnlineReward()
	{
		if (!_getOnlineReward)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("倒计时结束才可以领取奖励"));
		}
		else
		{
			ServiceRequestAction.requestServer(OnlineBonusService.receive(), "ReceiveOnlineReward", ReceiveOnlineRewardSuccess, ReceiveOnlineRewardFail);
		}
	}

	private void ReceiveOnlineRewardSuccess(GeneralResponse e)
	{
		// The flag and the circle are reset before the reply is read. A returned DTO restarts the
		// countdown with its new remainTime, and a null reply hides the button.
		_getOnlineReward = false;
		onLineRewardBtn.SetCircleActive(b: false);
		PlayerOnlineBonusDto playerOnlineBonusDto = e as PlayerOnlineBonusDto;
		if (playerOnlineBonusDto == null)
		{
			SetOnlineRewardBtnActive(b: false);
		}
		else if (onLineRewardBtn != null)
		{
			onLineRewardBtn.SetTimeLbl("OnlineRewardTime", playerOnlineBonusDto.remainTime, WhenTimeFinish);
		}
	}

	private void ReceiveOnlineRewardFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
	}

	private void DailyTipMarkActive(bool b)
	{
		if (!(dailyTipMark == null))
		{
			dailyTipMark.gameObject.SetActive(b);
		}
	}

	private void OnHasGuildBattleActivety()
	{
		// All three checks must pass before the button is shown: the button is assigned, a
		// forecast exists and the guild battle permission is granted.
		if (!(guildBattleBtn != null) || GuildBattleModel.Instance.getGuildBattleForecast() == null || !FunctionPermissionConst.GuildBattle())
		{
			return;
		}
		NGUITools.SetActiveSelf(guildBattleBtn.gameObject, true);
		guildBattleBtn.SetCircleActive(b: true);
		ActivityGroup.Reposition();
		// The countdown starts only when time remains, and WhenGuildBattleTimeFinish blanks its
		// label when it ends.
		if (GuildBattleModel.Instance.getGuildBattleForecast().remainTime > 0)
		{
			guildBattleBtn.SetTimeLbl("guildBattleTime", GuildBattleModel.Instance.getGuildBattleForecast().remainTime, WhenGuildBattleTimeFinish);
		}
	}

	private void OnGuildBattleEnd()
	{
		guildBattleBtn.SetCircleActive(b: false);
		NGUITools.SetActiveSelf(guildBattleBtn.gameObject, false);
		ActivityGroup.Reposition();
		// Ending the battle hides its button and then offers the rank button, subject to the guild
		// battle rank permission.
		OnShowGuildBattleRankBtn();
	}

	private void OnShowGuildBattleRankBtn()
	{
		if (guildBattleRankBtn != null && FunctionPermissionConst.guildBattleRank())
		{
			NGUITools.SetActiveSelf(guildBattleRankBtn.gameObject, true);
			ActivityGroup.Reposition();
		}
	}

	private void OnHideGuildBattleRankBtn()
	{
		if (guildBattleRankBtn != null)
		{
			NGUITools.SetActiveSelf(guildBattleRankBtn.gameObject, false);
			ActivityGroup.Reposition();
		}
	}

	private void OnClickGuildBattleRankBtn()
	{
		ProxyGuildModule.OpenGuildBattleRank();
	}

	private void WhenGuildBattleTimeFinish()
	{
		guildBattleBtn._timeLbl.text = string.Empty;
	}

	/// <summary>
	/// Players without a guild only get a tip. In scene type 7 the player must confirm before
	/// entering the forecast scene, and elsewhere the scene is entered directly.
	/// </summary>
	private void OnClickGuildBattleActivety()
	{
		if (!PlayerModel.Instance.hasGuild())
		{
			TipManager.AddRedTip("您还没有加入帮会");
		}
		else if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 7)
		{
			WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("进入帮战将放弃本次迷宫，是否确定？"), I18nMessagesManager.gettext("确定"), delegate
			{
				WorldManager.Instance.Enter(GuildBattleModel.Instance.getGuildBattleForecast().sceneId);
			}, I18nMessagesManager.gettext("取消"));
		}
		else
		{
			WorldManager.Instance.Enter(GuildBattleModel.Instance.getGuildBattleForecast().sceneId);
		}
	}

	/// <summary>
	/// Runs each time user data is initialised. It requests online bonus data, re-checks the daily
	/// mark and hides the upgrade reward button.
	/// </summary>
	private void AfterInitUserData()
	{
		GetOnLineBonusData();
		BaseUIInfoManager.Instance.JugdeDailyMark();
		upgradeRewardButton.Visible = false;
	}

	private void SetPetDrawTipMarkActive(bool b)
	{
		// While the pet draw feature is locked, the mark is left unchanged whatever b is.
		if (FunctionPermissionConst.liangYiMen() && !(lymTipMark == null))
		{
			lymTipMark.SetActive(b);
		}
	}

	private void OnPetDrawBtn()
	{
		ProxyPetDrawModule.Open();
	}

	private void OnEnable()
	{
		// The activity grid is re-laid out each time the panel is enabled, which arranges buttons
		// whose state changed while it was disabled.
		ActivityGroup.Reposition();
	}
}
