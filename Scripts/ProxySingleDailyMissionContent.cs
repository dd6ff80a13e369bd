/*
 * One prefab serves both the daily panel and the mission panel. Both openers load it, hide the
 * main UI and call InitMainView with the chosen tab id and a function-type string that tells the
 * two apart. Opening is skipped entirely while CheckAutoHangUp returns true. The controller is
 * cached so OpenAcceptAboutMission can switch the open panel to the acceptable-task tab. Close
 * clears the cache and shows the main UI again.
 */
using UnityEngine;
using com.obrevel.xy.services;


public class ProxySingleDailyMissionContent
{
	//日常任务
	private const string NAME = "Prefabs/Module/MainView/TabView/TabDailyContent/SingleDailyMissionPanel";
	//活动项
	public static readonly string type_accepted = "Tab_Daily_AcceptedTask"; //已接任务列表
	public static readonly string type_acceptable = "Tab_Daily_AcceptAboutTask"; //可接任务列表
	public static readonly string type_active = "Tab_Daily_Active";         //日常活动
	public static readonly string type_sign = "Tab_Daily_Accumulative";     //累计签到
	//任务
	public static readonly string type_dailyMission = "Tab_Daily_Mission"; //日常任务列表
	public static readonly string type_bossList = "Tab_Daily_BossList";
	
	
	/// <summary>
	/// Passed as InitMainView's second argument to choose daily or mission mode.
	/// </summary>
	public static readonly string function_type_Daily = "Function_type_Daily";		//打开日常的面板
	public static readonly string function_type_Mission = "function_type_Mission";	//打开任务的面板
	
	private static SingleDailyMissionContent singleDailyMissionContent;
	
	/// <summary>
	/// 打开日常面板
	/// </summary>
	public static void OpenDailyContent(string _type=null)
	{
		// Returns before the main UI is hidden, so nothing changes when skipped.
		if(PlayerModel.Instance.CheckAutoHangUp()){
			return;
		}
		UIManager.Instance.HideMainUI();
		GameObject go =ModuleManager.Instance.OpenFunModule(NAME,-10);
		// A null _type is passed through to InitMainView unchanged.
		singleDailyMissionContent = go.GetComponent<SingleDailyMissionContent>();
		if(singleDailyMissionContent != null){
			singleDailyMissionContent.InitMainView(_type,function_type_Daily);
		}
	}
	
	/// <summary>
	/// 打开任务面板
	/// </summary>
	public static void OpenMissionContent(string _type=null)
	{
		if(PlayerModel.Instance.CheckAutoHangUp()){
			return;
		}
		UIManager.Instance.HideMainUI();
		GameObject go =ModuleManager.Instance.OpenFunModule(NAME,-10);
		singleDailyMissionContent = go.GetComponent<SingleDailyMissionContent>();
		if(singleDailyMissionContent != null){
			singleDailyMissionContent.InitMainView(_type,function_type_Mission);
		}
	}

	/// <summary>
	/// 关闭任务或日常面板
	/// </summary>
	public static void Close()
	{
		ModuleManager.Instance.CloseFunModule(NAME);
		if(singleDailyMissionContent != null){
			singleDailyMissionContent = null;
		}
		UIManager.Instance.ShowMainUI();
	}

	/// <summary>
	/// 重置“每日次数可接任务列表”面板
	/// </summary>
	public static void OpenAcceptAboutMission()
	{
		// Does nothing when no panel has been opened since the last Close.
		if(singleDailyMissionContent != null){
			singleDailyMissionContent.SetSelectTabButton(type_acceptable);
		}
	}
}
