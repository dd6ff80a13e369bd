/*
 * Builds a tabbed panel whose tab set depends on the function type. Daily mode adds up to four
 * tabs, each gated by a feature permission; any other mode adds two task tabs. InitMainView
 * records the tabs, adds them to the tab bar and selects one. The tab bar's callback then destroys
 * the current content view and instantiates the chosen tab's prefab under contentPlanel. Loaded
 * prefabs are cached by path in mPrefabHolder, and tabButtonDic lets outside callers switch tabs
 * by type.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
/// <summary>
/// 日常内容V3
/// </summary>
public class SingleDailyMissionContent : MonoBehaviour
{
    /// <summary>
    /// 活跃度面板类型
    /// </summary>
    public const string Tab_Daily_Active = "Tab_Daily_Active";
    /// <summary>
    /// 日常签到
    /// </summary>
    public const string Tab_Daily_Accumulative = "Tab_Daily_Accumulative";
    /// <summary>
    /// 副本
    /// </summary>
    public const string Tab_Daily_Mission = "Tab_Daily_Mission";
    /// <summary>
    ///Boss列表
    /// </summary>
    public const string Tab_Daily_BossList = "Tab_Daily_BossList";
    /// <summary>
    /// 已接任务
    /// </summary>
    public const string Tab_Daily_AcceptedTask = "Tab_Daily_AcceptedTask";
    /// <summary>
    /// 可接任务
    /// </summary>
    public const string Tab_Daily_AcceptAboutTask = "Tab_Daily_AcceptAboutTask";

    public GameObject contentPlanel;
    public UITabBar tabBar;

    /// <summary>
    /// 指针sprite
    /// </summary>
    public Transform pingpangSprite;
    
    private string currTabType;
    private string tempTabType;
    private BaseTabContentView currTabView;
    private Dictionary<string, GameObject> mPrefabHolder;
    private List<TabInfo> tabInfoList;
    public Dictionary<string, UITabButton> tabButtonDic;//额外的按钮

    void Awake()
    {
        // This is created in Awake so it exists before any InitMainView or SetSelectTabButton
        // call.
        tabButtonDic = new Dictionary<string, UITabButton>();
    }

    void Update()
    {
        if (null != pingpangSprite)
        {
            // The sprite turns a fixed 0.2 degrees each frame, so the spin speed follows the frame
            // rate.
            pingpangSprite.Rotate(0, 0, -0.2f);
        }
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="_type"></param>
    public void InitMainView([Optional, DefaultParameterValue(null)] string _type, string _functionType)
    {
        // In daily mode, a tab whose permission check fails is never added, so it can't be
        // selected or shown.
        if(_functionType == ProxySingleDailyMissionContent.function_type_Daily)
        {
            if (FunctionPermissionConst.dailyVitality(false))
            {
                AddToTabInfoList(Tab_Daily_Active, I18nMessagesManager.gettext("活跃度"), "Prefabs/Module/MainView/TabView/TabDailyContent/ActiveUI/ActiveContainer");
            }
            if (FunctionPermissionConst.dailySign(false))
            {
                AddToTabInfoList(Tab_Daily_Accumulative, I18nMessagesManager.gettext("签到"), @"Prefabs/Module/SignBoardPrefab/NewSignBoardPrefab");
            }
            if (FunctionPermissionConst.dailyInstance(false))
            {
                AddToTabInfoList(Tab_Daily_Mission, I18nMessagesManager.gettext("副本"), "Prefabs/Module/MainView/TabView/TabDailyContent/CopyUI/TabCopyInfoController");
            }
            if (FunctionPermissionConst.dailyBoss(false))
            {
                AddToTabInfoList(Tab_Daily_BossList, I18nMessagesManager.gettext("Boss列表"), "Prefabs/Module/MainView/TabView/TabDailyContent/BossListUI/TabBossListController");
            }
        }
        else
        {
            //接任务
            AddToTabInfoList(Tab_Daily_AcceptedTask, I18nMessagesManager.gettext("已接"), "Prefabs/Module/MainView/TabView/TabDailyContent/MissionTask/PlayerMissionWorkInfo");
            AddToTabInfoList(Tab_Daily_AcceptAboutTask, I18nMessagesManager.gettext("可接"), "Prefabs/Module/MainView/TabView/TabDailyContent/MissionTask/PlayerAcceptAboutMissionInfo");
        }
        mPrefabHolder = new Dictionary<string, GameObject>();
        // This guards the loop below when no tab was added, for example daily mode with every
        // permission off. The panel then has no tabs and selects nothing.
        if (null == tabInfoList)
        {
            tabInfoList = new List<TabInfo>();
        }
        UITabButton showBtn = null;
        UITabButton btn = null;
        tabBar.Init(OnTabSelectCallback);
        for (int i = 0; i < tabInfoList.Count; i++)
        {
            if (null == showBtn)
            {
                // When _type is given, the first tab whose type matches becomes the shown one; if
                // none matches, showBtn stays null and no tab is selected. When _type is absent,
                // the first tab is shown.
                if (!string.IsNullOrEmpty(_type))
                {
                    if (tabInfoList[i].tabType == _type)
                    {
                        showBtn = tabBar.AddTab(tabInfoList[i].tabName, tabInfoList[i].tabType);
                        btn = showBtn;
                    }
                    else
                    {
                        btn = tabBar.AddTab(tabInfoList[i].tabName, tabInfoList[i].tabType);
                    }
                }
                else
                {
                    showBtn = tabBar.AddTab(tabInfoList[i].tabName, tabInfoList[i].tabType);
                    btn = showBtn;
                }
            }
            else
            {
                btn = tabBar.AddTab(tabInfoList[i].tabName, tabInfoList[i].tabType);
            }
            // Dictionary.Add throws on a repeated key, and tabInfoList keeps entries from earlier
            // calls. Each tab type may therefore be added only once per instance.
            tabButtonDic.Add(tabInfoList[i].tabType,btn);
        }
        if (null != showBtn)
        {
            tabBar.SetSelectTab(showBtn);
        }
    }

    /// <summary>
    /// 点击tabBar回调
    /// </summary>
    /// <param name="_type"></param>
    private void OnTabSelectCallback(string _type)
    {
        // Re-selecting the open tab does nothing. If the tab bar has already fired this callback,
        // this also stops the direct call in SetSelectTabButton from loading the view twice.
        if (_type == currTabType)
        {
            return;
        }
        TabInfo tabInfo = null;
        for (int i = 0; i < tabInfoList.Count; i++)
        {
            if (tabInfoList[i].tabType == _type)
            {
                tabInfo = tabInfoList[i];
                break;
            }
        }
        // The old view is destroyed before the new one is created, so only one tab's content sits
        // under contentPlanel at a time.
        if (null != currTabView)
        {
            currTabView.Destroy();
            currTabView = null;
        }
        currTabType = _type;
        // _type must match a listed tab; otherwise tabInfo is null and LoadTabContent fails when
        // it reads prefabPath.
        currTabView = LoadTabContent(tabInfo);
    }

    /// <summary>
    /// 加载tabcontent
    /// </summary>
    /// <param name="_tabInfo"></param>
    /// <returns></returns>
    private BaseTabContentView LoadTabContent(TabInfo _tabInfo)
    {
        GameObject prefab = GetOrCreateTabContentPrefab(_tabInfo.prefabPath);
        if (prefab == null)
        {
            Debug.Log("prefab == null");
            return null;
        }
        GameObject go = NGUITools.AddChild(contentPlanel, prefab);
        BaseTabContentView tabContentView = go.GetComponent<BaseTabContentView>();
        // Prefabs without their own view component get a plain BaseTabContentView, so InitView and
        // the later Destroy always have a target.
        if (tabContentView == null)
        {
            tabContentView = go.AddComponent<BaseTabContentView>();
        }
        tabContentView.InitView(_tabInfo.tabType);
        return tabContentView;
    }

    /// <summary>
    ///  获取预设
    /// </summary>
    /// <param name="prefabPath"></param>
    /// <returns></returns>
    private GameObject GetOrCreateTabContentPrefab(string prefabPath)
    {
        // Prefabs are cached by path, so switching back to a tab reuses the loaded prefab and only
        // instantiates a new copy.
        if (mPrefabHolder.ContainsKey(prefabPath))
        {
            return mPrefabHolder[prefabPath];
        } 
        GameObject go = ResourcePoolManager.Instance.SpawnUIPrefab(prefabPath) as GameObject;
        // A null load result is cached too, so a missing prefab is not retried on later
        // selections.
        mPrefabHolder.Add(prefabPath, go);
        return go;
    }
    private void AddToTabInfoList(string _tabType, string _tabName, string _prefabPath)
    {
        if (null == tabInfoList)
        {
            tabInfoList = new List<TabInfo>();
        }
        TabInfo info = new TabInfo();
        info.tabType = _tabType;
        info.tabName = _tabName;
        info.prefabPath = _prefabPath;
        tabInfoList.Add(info);
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    void OnCloseView()
    {
        ProxySingleDailyMissionContent.Close();
    }

    /// <summary>
    /// 外部调用改变tablebutton
    /// </summary>
    /// <param name="_tabType"></param>
    public void SetSelectTabButton(string _tabType)
    {
        if (null != tabButtonDic && tabButtonDic.Count > 0)
        {
            if (tabButtonDic.ContainsKey(_tabType))
            {
                tabBar.SetSelectTab(tabButtonDic[_tabType]);
                // This is called directly after selecting the button so the content switches even
                // if SetSelectTab does not fire the callback. The same-type check makes a repeat
                // harmless.
                OnTabSelectCallback(_tabType);
            }
        }
    }

    /// <summary>
    /// Holds one tab's type key, display name and prefab path, in the order the tabs are added.
    /// </summary>
    public class TabInfo
    {
        public string tabType;
        public string tabName;
        public string prefabPath;
    }
}
