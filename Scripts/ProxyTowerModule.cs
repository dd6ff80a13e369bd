/*
 * Static hub for the tower screens: entry, challenge, rankings and the auto-sweep result. Each is
 * opened by prefab path through ModuleManager and given its data on its root component.
 * challengeTowerDto is shared state read by OpenAppointTowerView, which asks TowerModel for the
 * next manual tower after it and opens the challenge view for that tower, so it must be set first.
 * ServiveUpMopUpData fetches the auto-sweep report and opens the result view only when the report
 * holds reward items.
 */
using UnityEngine;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.tower.dto;

public class ProxyTowerModule
{
	/// <summary>
	/// Read by OpenAppointTowerView as the starting point for finding the next tower.
	/// </summary>
	public static TowerDto challengeTowerDto = null;    //挑战的那个塔
	
	//塔入口界面
	private const string EntryViewName = "Prefabs/Module/TowerPrefab/TowerEntryView";
	
	//挑战拼图界面
	private const string ChallengeViewName = "Prefabs/Module/TowerPrefab/TowerChallengeView";
	
	//此轮奖励与下轮奖励（功能界面）
	private const string premiumsView = "Prefabs/Module/TowerPrefab/TowerPremiumsView";
	
	//排行榜界面
	private const string rankingViewStr = "Prefabs/Module/TowerPrefab/TowerRankingListView";
	
	//自动扫荡结算界面
	private const string MopUpView = "Prefabs/Module/TowerPrefab/TowerMopUpFinishView";
	
	//挑战视频ID
	public static string GameVideoId;
	//前端、倒记时，以及剩余时间
	public static MonoTimer monoTimer;
	
	public static int remainTime;
	
	private static ServiceRequestAction.CallbackDelegate uc;
	
	/// <summary>
	/// 打开Tower界面
	/// </summary>
	public static void OpenEntryView(TowerDto towerDto)
	{
		// Entry and challenge views open at depth -10; the rankings and sweep-result popups open
		// at -23.
		GameObject go =ModuleManager.Instance.OpenFunModule(EntryViewName,-10);
		go.GetComponent<TowerEntryViewContent>().SetUp(towerDto);
	}
	
	/// <summary>
	/// 关闭Tower
	/// </summary>
	public static void CloseEntryView()
	{
		ModuleManager.Instance.CloseFunModule(EntryViewName);
	}
	
	/// <summary>
	///打开挑战界面
	/// </summary>
	public static void OpenChallengeViewName(TowerDto towerDto,int towerId)
	{
		GameObject go =ModuleManager.Instance.OpenFunModule(ChallengeViewName,-10);
		
		go.GetComponent<TowerChallengeViewContent>().SetDataAndCheckAutoGameState(towerDto,towerId);
	}
	
	/// <summary>
	/// 关闭挑战界面
	/// </summary>
	public static void CloseChallengeViewName()
	{
		ModuleManager.Instance.CloseFunModule(ChallengeViewName);
	}
	
	/// <summary>
	///打开下一个塔
	/// </summary>
	public static void OpenAppointTowerView()
	{
		// The tower id passed on is taken from the returned DTO itself.
		TowerDto towerDto = TowerModel.Instance.GetNextManualDto(challengeTowerDto);
		OpenChallengeViewName(towerDto,towerDto.towerId);
	}
	
	/// <summary>
	/// 打开排行榜界面
	/// </summary>
	public static void OpenRankingView(TowerDto towerDto_)
	{
		GameObject go = ModuleManager.Instance.OpenFunModule( rankingViewStr,-23);
		go.GetComponent<TowerRankingController>().GetTowerRankingData(towerDto_);
	}
	
	/// <summary>
	/// 关闭排行榜界面
	/// </summary>
	public static void CloseRankingView()
	{
		ModuleManager.Instance.CloseFunModule(rankingViewStr);
	}
	
	/// <summary>
	/// 通信查看自动游戏奖励
	/// </summary>
	public static void ServiveUpMopUpData()
	{
		// Only a success callback is given, so a reply of another type or with no reward items
		// shows nothing.
		ServiceRequestAction.requestServer(TowerService.showAutoGameReport(), I18nMessagesManager.gettext("获取玩家扫荡信息"), (e) =>
		                                   {
			TowerAutoGameDto towerAutoGameDto = e as TowerAutoGameDto;
			if (towerAutoGameDto == null)
			{
				return;
			}
			if (towerAutoGameDto.rewardItems.Count > 0)
			{
				OpenFinishMopUpView(towerAutoGameDto);
			}
		});
	}
	
	/// <summary>
	/// 打开完成扫荡之后的界面
	/// </summary>
	public static void OpenFinishMopUpView(TowerAutoGameDto towerAutoGameDto)
	{
		// Checked again because callers may pass a report directly; an empty one shows a red tip
		// instead of the view.
		if (towerAutoGameDto.rewardItems.Count > 0)
		{
			GameObject max = ModuleManager.Instance.OpenFunModule(MopUpView, -23);
			// Stops if ModuleManager returns no object for the path.
			if (max == null)
			{
				return;
			}
			max.GetComponent<TowerMopUpFinishController>().SetMopUpFinishData(towerAutoGameDto);
		}
		else
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("没有任何奖励"));
		}
	}
	
	/// <summary>
	/// 关闭扫荡之后界面
	/// </summary>
	public static void CloseMopUpView()
	{
		ModuleManager.Instance.CloseFunModule(MopUpView);
	}
}
