/*
 * Runs the auto hang-up toggle button and the boss button on the main screen. Start subscribes to
 * player, world, copy and boss events and sets the arrow sprite from the current hang-up state,
 * and OnDestroy removes the same handlers. A click either stops hang-up or, after checks on escort
 * state, remaining uses and the scene's monsters, starts it. The arrow follows PlayerModel's
 * hang-up event, while scene changes and copy completion switch hang-up off.
 */
using System;
using UnityEngine;

public class PlayerAutoHangUpController :  MonoBehaviour {

	public UISprite arrowSprite;
	public MainUIBtnSprite bossBtn;

	/// <summary>
	/// The stop sprite is shown while hang-up is on, the other while it is off.
	/// </summary>
	private string stopAutoHangUpStr = "stopAutoHangUp";
	private string onAutoHangUpStr = "autoHangUpR";



	void Start() {
		PlayerModel.Instance.OnPlayerAutoHangUp += OnPlayerAutoHangUp;
		WorldManager.Instance.OnSceneChanged += OnSceneChanged;
		CopyModel.Instance.UpdateCopyContent += OnCopyIsPass;

		BossModel.Instance.OnBossActivityEnter += OnBossActivityEnter;
		BossModel.Instance.OnBossActivityEnd += OnBossActivityEnd;

		if (!PlayerModel.Instance.IsAutoHangUp()) {
			SetArrowSprite (onAutoHangUpStr);
		} else {
			SetArrowSprite(stopAutoHangUpStr);
		}
	}

	private void SetArrowSprite(string str)
	{
		arrowSprite.spriteName = str;
	}

	void OnDestroy() {
		PlayerModel.Instance.OnPlayerAutoHangUp -= OnPlayerAutoHangUp;
		WorldManager.Instance.OnSceneChanged -= OnSceneChanged;
		CopyModel.Instance.UpdateCopyContent -= OnCopyIsPass;

		BossModel.Instance.OnBossActivityEnter -= OnBossActivityEnter;
		BossModel.Instance.OnBossActivityEnd -= OnBossActivityEnd;
	}

	private void OnBossActivityEnter(bool b){
		// The boss button is shown or hidden only when the current scene's type is 3 or 7; in
		// other scenes the enter event changes nothing.
		if(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 3 || WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 7) //副本
		{
			NGUITools.SetActiveSelf(bossBtn.gameObject, b);
			if(b){ //如果开启，则设置动画
				bossBtn.SetCircleActive(true);
			}
		}
	}

	private void OnBossActivityEnd(){
		// The ring is returned to the pool before the button is hidden.
		bossBtn.SetCircleActive(false);
		NGUITools.SetActiveSelf(bossBtn.gameObject, false);
	}


	void OnRunBtn() {
		AutoHangUpInWorldScene();
	}

	/// <summary>
	/// 自动挂机
	/// </summary>
	private void AutoHangUpInWorldScene() {
		GameObject hero = WorldManager.Instance.GetHeroView();
		// If hang-up is already on, the click clears any guided path, stops the hero and switches
		// hang-up off.
		if (PlayerModel.Instance.IsAutoHangUp()) {
			MissionGuidePathFinder.Instance.ClearNpcPath();
			if (hero != null) {
				hero.GetComponent<PlayerView>().StopAndIdle();
			}
			PlayerModel.Instance.SetAutoHangUp(false);
		} else {
			
			// The checks run in order, and each failure shows a tip and returns without turning
			// hang-up on: escort in progress, no uses left, then per scene whether monsters remain
			// or the copy is already passed.
			if(MissionGuidePathFinder.Instance.InEscortMark)
			{
				
				TipManager.AddRedTip(I18nMessagesManager.gettext("问途中不能使用挂机功能"));
				return;
			}
			///挂机功能
			if (!PlayerModel.Instance.hasAutoGameTimes()) {
				// With no uses left, the hero is still stopped before the confirm window offers
				// the privilege panel.
				MissionGuidePathFinder.Instance.ClearNpcPath();
				if (hero != null) {
					hero.GetComponent<PlayerView>().StopAndIdle();
				}
				string text = AppUtils.toText("今日已使用挂机功能{}次，剩余次数不足，提升vip等级可获得更多次数", new object[] {PlayerModel.Instance.GetPlayer().gameOnHookDto.lastAutoGameTimes.ToString()});
				WindowManager.openConfirmWindowUserDefault(text, I18nMessagesManager.gettext("查看特权"), 
					delegate
					{
						ProxyVipModule.Open(VipPanelType.TQ);
					}, 
					null, null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL, false, 
					null);
				return;
			}

			// The remaining-count tip appears before the scene checks, so it shows even when a
			// check below then refuses.
			TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("当前还剩挂机次数：{}"), 
				new object[] {PlayerModel.Instance.GetLastAutoGameTimes()}));

			//副本类型, 要考虑的副本是否拥有精灵，副本是否领取了副本奖励
			if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 3) 
			{
				// In scene type 3, an empty NPC list or a passed copy refuses; any other scene
				// refuses when the map has no random tollgate entries.
				if (WorldManager.Instance.GetNpcView().GetNpcs().Count <= 0)
				{
					TipManager.AddRedTip(I18nMessagesManager.gettext("该副本已没有妖灵"));
					return;                
				}
				else if (CopyModel.Instance.isCopyPassed)
				{
					TipManager.AddRedTip(I18nMessagesManager.gettext("该副本已通关"));
					return;
				}
			}
			//野外地图, 要考虑野外地图是否拥有精灵
			else if (WorldManager.Instance.getWorldModel().GetMapInfo().randomTollgateInfo == null ||
			         WorldManager.Instance.getWorldModel().GetMapInfo().randomTollgateInfo.Count == 0)
			{
				TipManager.AddRedTip(I18nMessagesManager.gettext("该场景没有妖灵出没"));
				return;
			}
			MissionGuidePathFinder.Instance.ClearNpcPath();
			if (hero != null) {
				hero.GetComponent<PlayerView>().StopAndIdle();
			}
			// Hang-up was off on entering this branch, so the guard only keeps the flag from being
			// set twice.
			if (!PlayerModel.Instance.IsAutoHangUp()) {
				PlayerModel.Instance.SetAutoHangUp(true);
			}
		}
	}

	/// <summary>
	/// 玩家自动做任务的回调函数
	/// </summary>
	/// <param name="isAutoHangUp"></param>
	public void OnPlayerAutoHangUp(bool isAutoHangUp) {
		// The null check lets the event arrive after the sprite reference is gone without
		// throwing.
		if (arrowSprite != null) {
			if (isAutoHangUp) {
				arrowSprite.spriteName = stopAutoHangUpStr;

			} else {
				arrowSprite.spriteName = onAutoHangUpStr;
			}
		}
	}

	private void OnSceneChanged(com.obrevel.xy.modules.scene.dto.SceneDto dto) {
        // Any scene change ends hang-up.
        PlayerModel.Instance.SetAutoHangUp(false);
	}

	/// <summary>
	/// 当副本通关时，自动做任务标志恢复为初始状态
	/// </summary>
	private void OnCopyIsPass(com.obrevel.xy.modules.copy.dto.CopyPassNotify notify) {

		GuideManager.Instance.CheckGuide();
        UIManager.Instance.ShowJoystick();

        // The sprite is set directly here as well as through the flag change.
        PlayerModel.Instance.SetAutoHangUp(false);
		SetArrowSprite(onAutoHangUpStr);
	}

}
