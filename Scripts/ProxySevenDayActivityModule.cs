/*
 * Drives the seven-day newcomer activity. Open shows its panel and asks the server for the
 * player's achievements, and the reply goes to the panel's SevenDayActivityController. The reply
 * is cached in a static field until Close, which closes the panel and uses the cache to refresh
 * the main-UI activity button. CheckNewGuyAciviement makes the same request without the panel and
 * only updates that button. The button shows with its effect when any achievement has state 1,
 * shows plain otherwise, and is hidden when the request fails or the reply is not the expected
 * DTO.
 */
using UnityEngine;
using com.obrevel.xy.modules.activitys.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

public class ProxySevenDayActivityModule
{
	private const string NAME = "Prefabs/Module/SevenDayActivityPrefab/SevenDayActivityPrefab";
	
	private static GameObject module = null;
	
	/// <summary>
	/// Set only by the panel's request; Close clears it, so a later Close without fresh data leaves
	/// the button as it is.
	/// </summary>
	private static PlayerNewGuyAchievementDto _playerNewGuyAchievement;
	
	public static void Open()
	{
		module = ModuleManager.Instance.OpenFunModule(NAME, -10);
		
		GetPlayerNewGuyAchievementDto();
	}
	
	/// <summary>
	/// 向服务器请求七日活动奖励的数据
	/// </summary>
	private static void GetPlayerNewGuyAchievementDto()
	{
		ServiceRequestAction.requestServer(NewGuyAchievementService.myAchievement(),"getMyAchievement", GetMyAchievementSuccess, GetMyAchievementFail);
	}
	
	/// <summary>
	/// 获取数据成功
	/// </summary>
	private static void GetMyAchievementSuccess(GeneralResponse e)
	{
		// A reply of another type leaves the cache null and the panel without data.
		_playerNewGuyAchievement = e as PlayerNewGuyAchievementDto;
		if(_playerNewGuyAchievement == null)
		{
			return;
		}
		module.GetComponent<SevenDayActivityController>().SetData(_playerNewGuyAchievement);
	}
	
	/// <summary>
	/// 获取数据失败
	/// </summary>
	private static void GetMyAchievementFail(ErrorResponse e)
	{
		// Only shows the error; the panel stays open without data.
		TipManager.AddRedTip(e.message);
	}
	
	public static void Close()
	{
		ModuleManager.Instance.CloseFunModule(NAME);
		
		// The button is refreshed only when data arrived while the panel was open.
		if(_playerNewGuyAchievement != null)
		{
			CheckHasAchievement(_playerNewGuyAchievement);
			_playerNewGuyAchievement = null;
		}
	}
	
	/// <summary>
	/// 向服务器请求七日活动，主界面要显示的UI
	/// </summary>
	public static void CheckNewGuyAciviement()
	{
		ServiceRequestAction.requestServer(NewGuyAchievementService.myAchievement(),"getMyAchievement", CheckMyAchievementSuccess, CheckMyAchievementFail);
	}
	
	/// <summary>
	/// 检测七日活动是否有奖励
	/// </summary>
	private static void CheckMyAchievementSuccess(GeneralResponse e)
	{
		PlayerNewGuyAchievementDto playerNewGuyAchievement = e as PlayerNewGuyAchievementDto;
		if(playerNewGuyAchievement == null)
		{
			SetMainNewGuyAchievementBtn(false,false);
			return;
		}
		
		CheckHasAchievement(playerNewGuyAchievement);
	}
	
	/// <summary>
	///是否有新手活动
	/// </summary>
	public static void CheckHasAchievement(PlayerNewGuyAchievementDto playerNewGuyAchievement_)
	{
		if(playerNewGuyAchievement_ == null)
		{
			return;
		}
		bool btnState = false;
		
		// Stops at the first achievement with state 1. For example, states [0,1,2] turn the effect
		// on, while [0,2] leave the button visible without it.
		foreach(NewGuyAchievementDto achievement in playerNewGuyAchievement_.achievements)
		{
			if(achievement.state == 1)
			{
				btnState = true;
				break;
			}
		}
		
		if(btnState)
		{
			SetMainNewGuyAchievementBtn(true,true);
		}
		else
		{	
			SetMainNewGuyAchievementBtn(true,false);
		}
	}
	
	/// <summary>
	/// 获取数据失败
	/// </summary>
	private static void CheckMyAchievementFail(ErrorResponse e)
	{
		TipManager.AddRedTip(e.message);
		SetMainNewGuyAchievementBtn(false,false);
	}
	
	/// <summary>
	/// 设置主界面上的新手活动按钮
	/// </summary>
	public static void SetMainNewGuyAchievementBtn(bool btnActive,bool effectActive=false)
	{
		// If the main UI or its PlayerInfoPaneController is absent, the call does nothing.
		GameObject mainUi = UIManager.Instance.GetMainUIObj();
		PlayerInfoPaneController playerInfoPaneController = null;
		if(mainUi != null)
		{
			playerInfoPaneController = mainUi.GetComponent<PlayerInfoPaneController>();
			if(playerInfoPaneController != null)
			{
				playerInfoPaneController.SetNewGuyAchievementSprite(btnActive,effectActive);
			}
		}
	}
}
