/*
 * Hosts the mall window: a tab bar of shop categories, one content pane for the selected tab, and
 * a listener for mall item updates. InitMainView builds tabs from type 2 Tab records in ascending
 * order, selects the first one shown and starts the listener. Each new tab selection destroys the
 * current pane, clones the pane prefab loaded in Awake and calls InitView with the tab key. Update
 * notifies are forwarded to the shop model, and the pay and close buttons stop the listener before
 * leaving.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

public class SingleMallNavigatorContent : MonoBehaviour,IDtoListenerExcute
{
	public GameObject contentView;

	public UITabBar tabBar;
	public UILabel payBtnLbl;

	private GameObject _navigatorContent;

	private BaseTabContentView currTabView;
	private String currTabType = null;	

    private MultipleNotifyListener _listener;
	
	void Awake()
	{
		//载入商城 Prefab
		string preName = "Prefabs/Module/MainView/TabView/TabMallContent/MallNavigatorContentPane";
		// Kept as a template and cloned anew for each tab selection.
		_navigatorContent = ResourcePoolManager.Instance.SpawnUIPrefab(preName) as GameObject;
		
        payBtnLbl.transform.localScale = new Vector3(18, 18, 1);
        payBtnLbl.text = I18nMessagesManager.gettext("充值");
	}

    /// <summary>
    /// 监听礼包 限时限时劲卖 限购更改数量 信息
    /// </summary>
    private void startNotifyListener()
    {
        // The null guard means repeated calls never register a second listener.
        if(_listener == null)
        {
            _listener = new MultipleNotifyListener();
            _listener.AddNotify(typeof(com.obrevel.xy.modules.player.dto.MallItemUpdateNotify));
            _listener.Start(this);
        }
    }

    private void stopNotifyListener()
    {
        if (_listener != null)
        {
            _listener.Stop();
            // Cleared so that startNotifyListener can create a new listener later.
            _listener = null;
        }
    }


    public void ExcuteDto(System.Object notify)
    {
        if (notify is MallItemUpdateNotify)
        {
            ShopModel.Instance.upDateMallItem(notify as MallItemUpdateNotify);
        }
    }
	
	//初始化
	public void InitMainView()
	{
		tabBar.Init(OnTabSelectCallback);
		List<Tab> tablist = DataCache.getArrayByClsWithoutSort<Tab>();
		tablist.Sort(delegate(Tab lhs, Tab rhs){
			return lhs.order.CompareTo(rhs.order);
		});


        UITabButton firstTab = null;
		foreach (Tab tab in tablist)
		{
			if (tab.type == 2)
			{
                bool isShow = false;
                // A tab with tag id 6 is shown only when the player's VIP record allows the VIP
                // mall; every other type 2 tab is always shown.
                if (tab.tagId == 6)
                {
                    if (PlayerModel.Instance.GetVip().vip.openVipMall)
                    {
                        isShow = true;
                    }
                } else
                {
                    isShow = true;
                }
                if (isShow)
                {
                    // Remembers the first tab added so it can be selected once layout is done.
                    if(firstTab == null)
                    {
                        firstTab = tabBar.AddTab(tab.name, tab.key);
                    } else
                    {
                        tabBar.AddTab(tab.name, tab.key);
                    }
                }
			}
		}

        tabBar.GetComponent<UITable>().Reposition();

        if(firstTab != null)
        {
            tabBar.SetSelectTab(firstTab);
        }
        
		startNotifyListener();
	}
	
	// 标签页选择回调
	private void OnTabSelectCallback(String tabType) 
	{
		// Re-selecting the current tab is ignored, so its pane is not rebuilt.
		if(tabType == currTabType)
			return;
		if (currTabView != null)
		{
			currTabView.Destroy();
			currTabView = null;
		}
		currTabType = tabType;
		currTabView = LoadTabContent(tabType);
	}
	
	BaseTabContentView LoadTabContent(string tabType)
	{
		GameObject view = NGUITools.AddChild(contentView, _navigatorContent);
		BaseTabContentView tabView = view.GetComponent<BaseTabContentView>();
		// A BaseTabContentView is added when the prefab has none, so InitView can always be
		// called.
		if (tabView == null)
		{
			tabView = view.AddComponent<BaseTabContentView>();
		}
		tabView.InitView(tabType);
		return tabView;
	}
	
	void PayButton()
	{
        // The listener is stopped before the module closes.
        stopNotifyListener();
		ProxySingleMallNavigatorContent.CloseModule();
		ProxyPayModule.Open(-10);
	}
	
	void CloseBotton()
	{
        stopNotifyListener();
		ProxySingleMallNavigatorContent.Close();
	}
	
}
