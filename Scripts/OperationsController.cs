/*
 * Runs the activities screen. Open stores the activity type list and an optional preferred type,
 * binds the tab bar, and requests the current activities from the server. When the reply arrives,
 * OnActivityInfo adds a tab for each type that has at least one activity, skipping type 1, and
 * selects a starting tab. Selecting a tab gathers that type's activities and swaps the content
 * view for one built from the type's prefab. Tab selection, closing and the flag update all read
 * _dtos, so they rely on the reply having arrived.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * 活动主界面控制
 */
public class OperationsController :  MonoBehaviour
{
	public UITabBar tabBar;
	/// <summary>
	/// 各个页签内容区的父节点
	/// </summary>
	public GameObject contentLocator;
	
	/// <summary>
	/// Caches loaded content prefabs by full path; each Open call replaces the dictionary with a
	/// new one.
	/// </summary>
	private Dictionary<string, GameObject> mPrefabHolder;
	
	private BaseActivitesTabContentView _currTabView;

	//活动数据
	private com.obrevel.xy.modules.receive.dto.ActivityListDto _dtos;
	//活动数据
	private ActivityLogicTypeVOList _ActivityLogicTypeVOList;

	/// <summary>
	/// Type to select first; 0 means the first tab added.
	/// </summary>
	private int _activityTypeId;

	private List<ActivityLogicTypeVO> typeList;
	void Start ()
	{
	}
		
	void Update ()
	{
	}
	
	public void Open (ActivityLogicTypeVOList vo, int activityTypeId = 0)
	{
		_ActivityLogicTypeVOList = vo;
		_activityTypeId = activityTypeId;

		mPrefabHolder = new Dictionary<string, GameObject> ();	
				
		// The callback receives each tab's type string, which AddTab below sets to the activity
		// type id as text.
		tabBar.Init (OnTabSelectCallback);

		// 获取活动信息
		ServiceRequestAction.requestServer(com.obrevel.xy.services.ActivityService.enter(), I18nMessagesManager.gettext("进入活动界面"), OnActivityInfo);
	}
	
	private void OnActivityInfo (cn.gecko.broadcast.GeneralResponse e)
	{
		_dtos = e as com.obrevel.xy.modules.receive.dto.ActivityListDto;


		//初始化页签
		UITabButton tmpTab = null;
		typeList = _ActivityLogicTypeVOList.list;
		if (typeList != null) {
			for(int i = 0; i <typeList.Count; i++) {
				//跳过主界面活动入口
				if (typeList[i].activityTypeId == 1) {
					continue;
				}
				//判断页签内是否有数据
				int s = 0;
				// Counts the activities whose logicId matches this type; a type with none gets no
				// tab.
				for (int ii = 0; ii < _dtos.activities.Count; ii++) {
					if (_dtos.activities [ii].logicId == typeList [i].activityTypeId ) {
						s++;
					}
				}
				if (s <= 0) {
					continue;
				}

				// Example: if types 2, 3 and 4 all have activities and _activityTypeId is 3, all
				// three tabs are added and tab 3 is selected; with 0, tab 2 is selected. If the
				// requested type gets no tab, tmpTab stays null and nothing is selected here.
				if (_activityTypeId == 0) {
					if (tmpTab == null) {
						tmpTab = tabBar.AddTab (typeList [i].lable, typeList [i].activityTypeId.ToString ());
					}else{
						tabBar.AddTab (typeList [i].lable, typeList [i].activityTypeId.ToString ());
					}
				}else{
					if (typeList [i].activityTypeId == _activityTypeId) {
						tmpTab = tabBar.AddTab (typeList [i].lable, typeList [i].activityTypeId.ToString ());
					}else{
						tabBar.AddTab (typeList [i].lable, typeList [i].activityTypeId.ToString ());
					}
				}
			}
		}
		tabBar.Reposition ();

		if (tmpTab != null) {
			tabBar.SetSelectTab (tmpTab);
		}
	}
	// 注意此处的索引，对应的tabType应配置在对应页签（Tab）的Type属性中
	public void OnTabSelectCallback (string tabType)
	{
		// tabType is the id string set in OnActivityInfo, so parsing succeeds for those tabs.
		int logicId = int.Parse (tabType);

		List<com.obrevel.xy.modules.receive.dto.ActivityDto> active = new List<com.obrevel.xy.modules.receive.dto.ActivityDto>();
		for (int i = 0; i < _dtos.activities.Count; i++) {
			if (_dtos.activities[i].logicId == logicId) {
				active.Add(_dtos.activities[i]);
			}
		}
		ActivityLogicTypeVO logicType = null;
		for(int i = 0; i <typeList.Count; i++) {
			if (typeList[i].activityTypeId == logicId) {
				logicType = typeList[i];
				break;
			}
		}
		// The previous view is destroyed before the new one loads, so only one tab's content
		// exists at a time. If the type is not found, the content area stays empty.
		if (_currTabView != null) {
			_currTabView.Destroy();
			_currTabView = null;
		}

		if (logicType != null) {
			_currTabView = LoadTabContent (logicType, active);
		}
	}
	
	/// <summary>
	/// 从资源池获取一个预制体
	/// </summary>
	/// <returns>
	/// 原始预制体
	/// </returns>
	/// <param name='prefabPath'>
	/// Prefab path.
	/// </param>
	private GameObject GetOrCreateTabContentPrefab (string prefabPath)
	{
		prefabPath = "Prefabs/Module/OperatingActivities/Activites/" + prefabPath;
		// Returning to a tab reuses the loaded prefab instead of fetching it from the pool again;
		// a null result is cached as well.
		if (mPrefabHolder.ContainsKey(prefabPath)) {
			return mPrefabHolder[prefabPath];
		}
		GameObject perfab = ResourcePoolManager.Instance.SpawnUIPrefab(prefabPath) as GameObject;
		mPrefabHolder.Add (prefabPath, perfab);
		return perfab;
	}
	
	
	private BaseActivitesTabContentView LoadTabContent (ActivityLogicTypeVO logicType,List<com.obrevel.xy.modules.receive.dto.ActivityDto> activities)
	{
		GameObject prefab = GetOrCreateTabContentPrefab (logicType.prefabPath);
		if (prefab == null) {
			Debug.Log ("prefab == null");
			return null;
		}
		GameObject go = Utility.AddChild (contentLocator, prefab);
		
		BaseActivitesTabContentView view = go.GetComponent<BaseActivitesTabContentView> ();
		if (view == null) {
			// A prefab without a content view component gets the base one added, so InitView can
			// still run.
			view = go.AddComponent<BaseActivitesTabContentView> ();
		}
		view.InitView (logicType,activities);
		
		return view;
	}

	public void SetActivetyViewState()
	{
		bool acvitecty = false;
		bool rv = false;
		// acvitecty becomes true when any activity other than type 1 exists. rv becomes true when
		// any such activity's first reward has receiveState 1.
		for (int ii = 0; ii < _dtos.activities.Count; ii++) {
			if (_dtos.activities [ii].logicId != 1) {
				acvitecty = true;
				if(_dtos.activities [ii].rewardItemDto != null && _dtos.activities [ii].rewardItemDto.Count>0 && (_dtos.activities [ii].rewardItemDto[0].receiveState == 1)){
					rv = true;
				}
			}
		}
		PlayerModel.Instance.setActivety(acvitecty);
		PlayerModel.Instance.setActivetyReward(rv);
	}

	public void OnClose ()
	{
		// 0未满足 1可领取
		SetActivetyViewState();
		ProxyOperatingActivitiesModule.Close();
	}
}
