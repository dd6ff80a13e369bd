/*
 * Drives a two-level tab screen: a top bar of function buttons (_tabBar) and a sub-tab bar spawned
 * at Init, where choosing a sub-tab loads a content prefab under contentLocator. Init registers
 * the function buttons, builds the sub-tab bar wired to OnTabSelectCallback, then fills tabInfos,
 * which maps each sub-tab key to a label and prefab path. OnTabItemChanged rebuilds the sub-tabs
 * for a function and selects one. A selection destroys the previous content view and instantiates
 * the new one from a per-path prefab cache. Intensify state (a pet id and two extra objects) is
 * carried across content swaps, and unused assets are unloaded every few function switches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only one instance is meant to be live at a time; Init records it in the static mCurrent and
/// refuses to initialise a second one.
/// </summary>
public class UITabViewController : UIViewController
{
    /// <summary>
    /// Function ids for the top bar: OnTabItemChanged branches on them, and
    /// ProxyMainModule.CurrFunType holds the active one, which is compared with FUN_INTENSIFY to
    /// decide whether intensify state is kept.
    /// </summary>
    public const string FUN_DONGFU = "Fun_DongFu";
    public const string FUN_PLAYER = "Fun_Player";
    public const string FUN_PACKET = "Fun_Packet";
    public const string FUN_INTENSIFY = "Fun_Intensify";
    public const string FUN_PET = "Fun_Pet";
    public const string FUN_SOCIAL = "Fun_Social";
    public const string FUN_GUILD = "Fun_Guild";
    public const string FUN_SYS = "Fun_Sys";

    /// <summary>
    /// Sub-tab keys into tabInfos. Each key must be registered by InitSubTabItems before AddFunTab
    /// or OnTabSelectCallback looks it up, because both use the dictionary indexer and an unknown
    /// key throws KeyNotFoundException.
    /// </summary>
    public const string Tab_Player_Info = "Tab_Player_Info";
    public const string Tab_Player_Title = "Tab_Player_Title";
    public const string Tab_Player_Mount = "Tab_Player_Mount";
    public const string Tab_Player_Talent = "Tab_Player_Talent";

    public const string Tab_Pet_Cage = "Tab_Pet_Cage";
    public const string Tab_Pet_Attribute = "Tab_Pet_Attribute";
    public const string Tab_Pet_Equipment = "Tab_Pet_Equipment";
    public const string Tab_Pet_Skill = "Tab_Pet_Skill";
    public const string Tab_Pet_Trick = "Tab_Pet_Trick";
    public const string Tab_Pet_Team = "Tab_Pet_Team";

    public const string Tab_Packet_All = "Tab_Packet_All";
    public const string Tab_Packet_Equipment = "Tab_Packet_Equipment";
    public const string Tab_Packet_Gem = "Tab_Packet_Gem";
    public const string Tab_Packet_Mission = "Tab_Packet_Mission";
    public const string Tab_Packet_Other = "Tab_Packet_Other";

    public const string Tab_Mall_Recommend = "Tab_Mall_Recommend";
    public const string Tab_Mall_Function = "Tab_Mall_Function";
    public const string Tab_Mall_Groceries = "Tab_Mall_Groceries";
    public const string Tab_Mall_Fashion = "Tab_Mall_Fashion";
    public const string Tab_Mall_Mounts = "Tab_Mall_Mounts";
    public const string Tab_Daily_AcceptedTask = "Tab_Daily_AcceptedTask";
    public const string Tab_Daily_AcceptAboutTask = "Tab_Daily_AcceptAboutTask";
    public const string Tab_Daily_Active = "Tab_Daily_Active";
    public const string Tab_Daily_Accumulative = "Tab_Daily_Accumulative";

    public const string Tab_Dongfu_Main = "Tab_Dongfu_Main";

    public const string Tab_Mail_Friend = "Tab_Mail_Friend";
    public const string Tab_Mail_All = "Tab_Mail_All";
    public const string Tab_Mail_System = "Tab_Mail_System";
    public const string Tab_Mail_Search = "Tab_Mail_Search";

    /// <summary>
    /// OnTabItemChanged adds these in the order Jianding, Shengxing, Xilian, Xiangqian, Hecheng,
    /// Fenjie, MargeStar, not in the order they are declared here.
    /// </summary>
    public const string Fun_Intensify_Pet_Jianding = "Fun_Intensify_Pet_Jianding";
    public const string Fun_Intensify_Pet_Xilian = "Fun_Intensify_Pet_Xilian";
    public const string Fun_Intensify_Pet_Xiangqian = "Fun_Intensify_Pet_Xiangqian";
    public const string Fun_Intensify_Pet_Hecheng = "Fun_Intensify_Pet_Hecheng";
    public const string Fun_Intensify_Pet_Fenjie = "Fun_Intensify_Pet_Fenjie";
    public const string Fun_Intensify_Pet_Shengxing = "Fun_Intensify_Pet_Shengxing";
    public const string Fun_Intensify_Pet_MargeStar = "Fun_Intensify_Pet_MargeStar";

    public const string Tab_Guild_Info = "Tab_Guild_Info";
    public const string Tab_Guild_Member = "Tab_Guild_Member";
    public const string Tab_Guild_Approval = "Tab_Guild_Approval";
    public const string Tab_Guild_Rank = "Tab_Guild_Rank";
    public const string Tab_Guild_QQ = "Tab_Guild_QQ";
    public const string Tab_Guild_Diplomacy = "Tab_Guild_Diplomacy";

    public const string Tab_Sys_Display = "Tab_Sys_Display";
    public const string Tab_Sys_Sound = "Tab_Sys_Sound";
    public const string Tab_Sys_Other = "Tab_Sys_Other";
    public const string Tab_Sys_Tips = "Tab_Sys_Tips";
    public const string Tab_Sys_Account = "Tab_Sys_Account";

    //需要卸载资源，避免内存过大的切换次数
    public const int NeedUnloadSwitchTimes = 3;
    /// <summary>
    /// Top-level function bar; the Dongfu entry uses the scene object _tabDongfuItem, while the
    /// other entries are built from prefab paths.
    /// </summary>
    public MyTabBar _tabBar;
    public GameObject _tabDongfuItem;
    /// <summary>
    /// Parent of the spawned sub-tab bar, while contentLocator is the parent of every instantiated
    /// content view.
    /// </summary>
    public UIPanel container;
    public GameObject contentLocator;
    /// <summary>
    /// Rotated every frame in Update; panelBgSprite is moved and resized for Dongfu and restored
    /// for the other functions.
    /// </summary>
    public UISprite roundPanelBg;
    public UISprite panelBgSprite;
    private UITabBar _subTabBar;
    /// <summary>
    /// Key of the content currently loaded, or empty when none is loaded; OnTabSelectCallback
    /// ignores a selection equal to it.
    /// </summary>
    private string _currTabType;
    /// <summary>
    /// Sub-tab requested by OpenSubTab, consumed and cleared by OnTabItemChanged.
    /// </summary>
    private string _nextSubTabName = string.Empty;
    private BaseTabContentView _currTabView;
    /// <summary>
    /// Prefab templates keyed by path, filled on first use and held until OnDestroy, so each path
    /// is spawned from the pool once.
    /// </summary>
    private Dictionary<string, GameObject> mPrefabHolder;
    private GameObject mTabBarPrefab;
    private Transform mRoundPanelBgTrans;
    private Dictionary<string, TabInfo> tabInfos;
    /// <summary>
    /// Starts at -1, so the first CheckSwitchTimes call brings it to 0.
    /// </summary>
    private int mSwitchTimes = -1;

    /// <summary>
    /// Values set here reach a content view only if LoadTabContent runs while the intensify
    /// function is current and the extra object is non-null. OnTabItemChanged wipes them if it runs
    /// while a different function is current.
    /// </summary>
    public void SetIntensifyData(string petId_, object extraObject_, object extraObjectForEquip_)
    {
        _intensifyData.mPetId = petId_;
        _intensifyData.mExtraObject = extraObject_;
        _intensifyData.mExtraObjectForEquip = extraObjectForEquip_;
    }

    /// <summary>
    /// A value type: AddFunTab must write the modified copy back into tabInfos, or the stored
    /// button would be lost.
    /// </summary>
    private struct TabInfo
    {
        public UITabButton btn;
        public string name;
        public string type;
        public string prefabPath;
    }

    /// <summary>
    /// Captured in Init before any Dongfu change, so OnTabItemChanged can restore the original
    /// layout.
    /// </summary>
    private Vector3 panelBgSpritePosition;
    private Vector3 panelBgSpriteScale;

    // 这个界面既是洞府的button也是强化系统的button,当点击强化按钮的时候,强化这时要使用的数据.
    private struct IntensifyData
    {
        public object mExtraObject;
        public object mExtraObjectForEquip;
        public string mPetId;
    }

    /// <summary>
    /// A struct field, so the member assignments in this class update it in place.
    /// </summary>
    private IntensifyData _intensifyData;

    private static UITabViewController mCurrent = null;

    /// <summary>
    /// Runs from Awake through the base class. A duplicate instance logs an error and returns
    /// before any fields are set up.
    /// </summary>
    protected override void Init()
    {
        base.Init();

        if (UITabViewController.mCurrent != null && UITabViewController.mCurrent != this)
        {
            Debug.LogError("mCurrent was existed! , Error!");
            return;
        }

        UITabViewController.mCurrent = this;

        mRoundPanelBgTrans = roundPanelBg.transform;
        // Template for the sub-tab bar; InitSubTabBar instantiates a child copy of it.
        mTabBarPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabBar") as GameObject;
        mPrefabHolder = new Dictionary<string, GameObject>(10);

        panelBgSpritePosition = panelBgSprite.transform.localPosition;
        panelBgSpriteScale = panelBgSprite.transform.localScale;

        _intensifyData = new IntensifyData();

        // InitSubTabBar needs mTabBarPrefab from above. tabInfos must be filled before any sub-tab
        // is added or selected.
        InitTabItems();
        InitSubTabBar();
        InitSubTabItems();
    }

    /// <summary>
    /// Releases the static slot so a later instance can initialise.
    /// </summary>
    private void OnDestroy()
    {
        UITabViewController.mCurrent = null;
        mPrefabHolder.Clear();
        mPrefabHolder = null;
        mTabBarPrefab = null;
    }

    /** 初始化tab项 */

    private void InitTabItems()
    {
        // Player, Packet and System are added unconditionally. Intensify, Pet and Social depend on
        // FunctionPermissionConst, and Guild depends on guild membership, all checked once here.
        _tabBar.AddSeparateItem(FUN_DONGFU, _tabDongfuItem);
        _tabBar.AddItem(FUN_PLAYER, "Prefabs/Module/MainView/TabButtons/Player");

        if (FunctionPermissionConst.intensify())
        {
            _tabBar.AddItem(FUN_INTENSIFY, "Prefabs/Module/MainView/TabButtons/Intensify");
        }

        if (FunctionPermissionConst.pet())
        {
            _tabBar.AddItem(FUN_PET, "Prefabs/Module/MainView/TabButtons/Pet");
        }

        _tabBar.AddItem(FUN_PACKET, "Prefabs/Module/MainView/TabButtons/Packet");

        if (FunctionPermissionConst.social())
        {
            _tabBar.AddItem(FUN_SOCIAL, "Prefabs/Module/MainView/TabButtons/Social");
        }

        if (PlayerModel.Instance.hasGuild())
        {
            _tabBar.AddItem(FUN_GUILD, "Prefabs/Module/MainView/TabButtons/Guild");
        }

        _tabBar.AddItem(FUN_SYS, "Prefabs/Module/MainView/TabButtons/System");
    }

    private void InitSubTabBar()
    {
        GameObject prefab = mTabBarPrefab;

        // With no prefab, _subTabBar stays null.
        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return;
        }

        GameObject go = NGUITools.AddChild(container.gameObject, prefab);
        go.transform.localPosition = new Vector3(-346f, 198f, -1);

        _subTabBar = go.GetComponent<UITabBar>();
        // Routes every sub-tab selection to OnTabSelectCallback.
        _subTabBar.Init(OnTabSelectCallback);

        // Empty, so the first real selection never matches and always loads content.
        _currTabType = string.Empty;
    }

    /// <summary>
    /// An empty type tears down the current view. A repeated type is ignored. Any other type
    /// destroys the old view and loads the registered prefab for the new one.
    /// </summary>
    public void OnTabSelectCallback(string tabType)
    {
        if (tabType == string.Empty)
        {
            if (_currTabView != null)
            {
                _currTabView.Destroy();
                _currTabView = null;
            }

            _currTabType = tabType;
        }
        else
        {
            // Reselecting the open tab keeps the existing view instead of rebuilding it.
            if (_currTabType == tabType)
            {
                return;
            }

            if (_currTabView != null)
            {
                // Saves the controller's pet id and extra objects before its view is destroyed, so
                // the next intensify tab can receive them in LoadTabContent.
                if (ProxyMainModule.CurrFunType == FUN_INTENSIFY)
                {
                    IntensifyBaseController intensifyBaseController = _currTabView.GetComponent<IntensifyBaseController>();
                    if (intensifyBaseController != null)
                    {
                        _intensifyData.mExtraObject = intensifyBaseController.extraObject;
                        _intensifyData.mExtraObjectForEquip = intensifyBaseController.extraObjectForEquip;
                        _intensifyData.mPetId = intensifyBaseController.petId;
                    }
                }
                _currTabView.Destroy();
            }

            _currTabType = tabType;
            // Throws for a type that InitSubTabItems never registered.
            TabInfo info = tabInfos[tabType];
            ProxyMainModule.CurrTabType = _currTabType;
            // LoadTabContent returns null when the prefab is missing, leaving no current view.
            _currTabView = LoadTabContent(info.prefabPath, _currTabType);
        }
    }

    /// <summary>
    /// A null spawn result is stored too, so later calls for the same path return null without
    /// spawning again.
    /// </summary>
    private GameObject GetOrCreateTabContentPrefab(string prefabPath)
    {
        if (mPrefabHolder.ContainsKey(prefabPath))
        {
            return mPrefabHolder[prefabPath];
        }
        GameObject go = ResourcePoolManager.Instance.SpawnUIPrefab(prefabPath) as GameObject;
        mPrefabHolder.Add(prefabPath, go);
        return go;
    }

    private BaseTabContentView LoadTabContent(string prefabPath, string tabType)
    {
        GameObject prefab = GetOrCreateTabContentPrefab(prefabPath);

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null", true);
            return null;
        }
        // Each load makes a fresh child instance; the cached prefab itself stays a template.
        GameObject go = NGUITools.AddChild(contentLocator, prefab);
        BaseTabContentView view = go.GetComponent<BaseTabContentView>();
        // A plain BaseTabContentView is added when the prefab has none, so InitView can always be
        // called.
        if(view == null)
        {
            view = go.AddComponent<BaseTabContentView>();
        }
        view.InitView(tabType);

        // State is restored only when mExtraObject is set. For example, a pet id with a null extra
        // object is not passed on.
        if (ProxyMainModule.CurrFunType == FUN_INTENSIFY)
        {
            IntensifyBaseController intensifyBaseController = go.GetComponent<IntensifyBaseController>();
            if (intensifyBaseController != null && _intensifyData.mExtraObject != null)
            {
                intensifyBaseController.extraObject = _intensifyData.mExtraObject;
                intensifyBaseController.extraObjectForEquip = _intensifyData.mExtraObjectForEquip;
                intensifyBaseController.petId = _intensifyData.mPetId;
            }
        }

        return view;
    }

    /// 初始化 子TAB 列表
    private void InitSubTabItems()
    {
        // Rebuilt from scratch, dropping any buttons stored by earlier AddFunTab calls.
        tabInfos = new Dictionary<string, TabInfo>();

        AddTabInfoToMap(Tab_Player_Info, I18nMessagesManager.gettext("信息"), "Prefabs/Module/MainView/TabView/TabPlayerContent/PlayerInfoContentPane");
        AddTabInfoToMap(Tab_Player_Title, I18nMessagesManager.gettext("称号"), "Prefabs/Module/MainView/TabView/TabPlayerContent/PlayerTitleContentPane");
        AddTabInfoToMap(Tab_Player_Mount, I18nMessagesManager.gettext("坐骑"), "Prefabs/Module/MainView/TabView/TabPlayerContent/PlayerPetMountContentPane");
        AddTabInfoToMap(Tab_Pet_Cage, I18nMessagesManager.gettext("妖笼"), "Prefabs/Module/MainView/TabView/TabPetContent/PetCageNavigatorContentPane");
        AddTabInfoToMap(Tab_Pet_Attribute, I18nMessagesManager.gettext("属性"), "Prefabs/Module/MainView/TabView/TabPetContent/PetPropertyNavigatorContentPane");
        AddTabInfoToMap(Tab_Pet_Equipment, I18nMessagesManager.gettext("装备"), "Prefabs/Module/MainView/TabView/TabPetContent/PetEquipment/PetEquipmentInfoContent");
        AddTabInfoToMap(Tab_Pet_Skill, I18nMessagesManager.gettext("技能"), "Prefabs/Module/MainView/TabView/TabPetContent/PetSkillContent/PetSkillInfo");
        AddTabInfoToMap(Tab_Pet_Trick, I18nMessagesManager.gettext("特技"), "Prefabs/Module/MainView/TabView/TabPetContent/PetTrickContent");
        AddTabInfoToMap(Tab_Pet_Team, I18nMessagesManager.gettext("阵型"), "Prefabs/Module/MainView/TabView/TabPetContent/PetLineUpInfo/PetLineUpInfoPanel");

        // Packet sub-tabs come from the Tab data table. Only rows of type 1 are registered, each
        // under its own key but with the same content prefab.
        List<com.obrevel.xy.modules.player.data.Tab> tabList = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.player.data.Tab>();
        if (tabList != null)
        { 
            foreach (var item in tabList)
            {
                if (item.type == 1)
                {
                    // tab 标签 包裹
                    AddTabInfoToMap(item.key, item.name, "Prefabs/Module/MainView/TabView/TabPacketContent/PacketNavigatorContentPane");
                }
            }
        }

        AddTabInfoToMap(Tab_Dongfu_Main, I18nMessagesManager.gettext("洞府"), "Prefabs/Module/MainView/TabView/TabDongfuContent/DongfuContainer");
        AddTabInfoToMap(Tab_Player_Talent, I18nMessagesManager.gettext("天赋"), "Prefabs/Module/MainView/TabView/TabPlayerContent/TalentUI/TalentContainer");
        AddTabInfoToMap(Tab_Mail_Friend, I18nMessagesManager.gettext("好友"), "Prefabs/Module/MainView/TabView/TabMailContent/FriendContentPanePrefab");
        AddTabInfoToMap(Tab_Mail_All, I18nMessagesManager.gettext("信件"), "Prefabs/Module/MainView/TabView/TabMailContent/MailContentPanePrefab");
        AddTabInfoToMap(Tab_Mail_System, I18nMessagesManager.gettext("系统"), "Prefabs/Module/MainView/TabView/TabMailContent/MailSystemContentPanePrefab");
        AddTabInfoToMap(Tab_Mail_Search, I18nMessagesManager.gettext("查找"), "Prefabs/Module/MainView/TabView/TabMailContent/FriendSearchContentPanePrefab");
        AddTabInfoToMap(Tab_Guild_QQ, I18nMessagesManager.gettext("QQ群"), "Prefabs/Module/MainView/TabView/TabGuildContent/GuildQQContentPanePrefab");
        AddTabInfoToMap(Tab_Guild_Info, I18nMessagesManager.gettext("帮会信息"), "Prefabs/Module/MainView/TabView/TabGuildContent/GuildInfoPanel");
        AddTabInfoToMap(Tab_Guild_Member, I18nMessagesManager.gettext("帮会成员"), "Prefabs/Module/MainView/TabView/TabGuildContent/GuildMemberPanel");
        AddTabInfoToMap(Tab_Guild_Approval, I18nMessagesManager.gettext("审批列表"), "Prefabs/Module/MainView/TabView/TabGuildContent/GuildApprovalPanel");
        AddTabInfoToMap(Tab_Guild_Rank, I18nMessagesManager.gettext("帮会排行"), "Prefabs/Module/MainView/TabView/TabGuildContent/GuildRankPanel");
        AddTabInfoToMap(Tab_Guild_Diplomacy, I18nMessagesManager.gettext("帮会外交"), "Prefabs/Module/MainView/TabView/TabGuildContent/GuildDiplomacyPanel");
        AddTabInfoToMap(Tab_Sys_Display, I18nMessagesManager.gettext("画质"), "Prefabs/Module/MainView/TabView/TabSysContent/SystemSetDisplayContentPanePrefab");
        AddTabInfoToMap(Tab_Sys_Sound, I18nMessagesManager.gettext("声效"), "Prefabs/Module/MainView/TabView/TabSysContent/SystemSetSoundContentPanePrefab");
        AddTabInfoToMap(Tab_Sys_Other, I18nMessagesManager.gettext("其他"), "Prefabs/Module/MainView/TabView/TabSysContent/SystemSetOtherContentPanePrefab");
        AddTabInfoToMap(Tab_Sys_Tips, I18nMessagesManager.gettext("提示"), "Prefabs/Module/MainView/TabView/TabSysContent/SystemTipsContentPanePrefab");
        AddTabInfoToMap(Tab_Sys_Account, I18nMessagesManager.gettext("管理"), "Prefabs/Module/MainView/TabView/TabSysContent/SystemAccountContentPanePrefab");

        // The indexer in AddTabInfoToMap replaces entries, so a later registration for the same
        // key, including a data-table key, overrides an earlier one.
        AddTabInfoToMap(Fun_Intensify_Pet_Shengxing, I18nMessagesManager.gettext("升星"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/RisingStarContainer");

        AddTabInfoToMap(Fun_Intensify_Pet_Jianding, I18nMessagesManager.gettext("鉴定"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/DetermineContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Xilian, I18nMessagesManager.gettext("洗炼"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/BaptizeContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Xiangqian, I18nMessagesManager.gettext("镶嵌"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/EmbedContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Hecheng, I18nMessagesManager.gettext("合成"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/BlendContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_Fenjie, I18nMessagesManager.gettext("分解"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/DecomposeContainer");
        AddTabInfoToMap(Fun_Intensify_Pet_MargeStar, I18nMessagesManager.gettext("融星"), "Prefabs/Module/MainView/TabView/TabIntensifyContent/MergeStarContainer");
    }

    #region 重写父类方法

    protected override UIViewTransition TransitionWhenAppear()
    {
        return base.TransitionWhenAppear();
    }

    protected override UIViewTransition TransitionWhenDisappear()
    {
        return base.TransitionWhenDisappear();
    }

    protected override void ViewDidAppear(bool animated_)
    {
        base.ViewDidAppear(animated_);
    }

    protected override void ViewDidDisappear(bool animated_)
    {
        base.ViewDidDisappear(animated_);
    }

    protected override void ViewWillAppear(bool animated_)
    {
        base.ViewWillAppear(animated_);
    }

    protected override void ViewWillDisappear(bool animated_)
    {
        base.ViewWillDisappear(animated_);
    }

    #endregion

    void Update()
    {
        if (mRoundPanelBgTrans != null)
        {
            // Turns by 0.2 degrees about Z per frame, so the speed follows frame rate: for
            // example, 12 degrees a second at 60 frames per second.
            mRoundPanelBgTrans.Rotate(0, 0, -0.2f);
        }
    }

    /// <summary>
    /// Rebuilds the sub-tab bar for function newType_, picks the tab to select (the function's
    /// first tab or a pending OpenSubTab request) and selects it.
    /// </summary>
    private void OnTabItemChanged(string newType_)
    {
        UITabButton firstTab = null;
        // Old buttons are removed first, so tabs from the previous function never remain.
        _subTabBar.removeAllTab();
        
        bool needUnloadSource = false;
        // Counted before the Dongfu early return, so Dongfu switches also count toward unloading.
        needUnloadSource = CheckSwitchTimes();

        if (ProxyMainModule.CurrFunType != FUN_INTENSIFY)
        {
            _intensifyData.mExtraObject = null;
            _intensifyData.mExtraObjectForEquip = null;
            _intensifyData.mPetId = null;
        }

        ProxyMainModule.CurrFunType = newType_;

        // Dongfu has a single hidden sub-tab and its own background layout, and returns early,
        // skipping the shared restore and pending-tab handling below.
        if (newType_ == FUN_DONGFU)
        {
            firstTab = AddFunTab(Tab_Dongfu_Main);
            if (firstTab != null)
            {
                // The button is hidden but still selected below, so Dongfu content still loads.
                NGUITools.SetActive(firstTab.gameObject, false);
            }
            panelBgSprite.transform.localPosition = new Vector3(10, 42, panelBgSprite.transform.localPosition.z);
            panelBgSprite.transform.localScale = new Vector3(775, 387, 1);

            _subTabBar.Reposition();
            _subTabBar.SetSelectTab(firstTab);
            RefreshPanel();
            // Only a pending request for Dongfu main is cleared here; any other pending name
            // survives to the next function change.
            if (!string.IsNullOrEmpty(this._nextSubTabName) && this._nextSubTabName == UITabViewController.Tab_Dongfu_Main)
            {
                this._nextSubTabName = string.Empty;
            }

            if (needUnloadSource)
            {
                Resources.UnloadUnusedAssets();
                System.GC.Collect();
            }

            return;
        }
        else if (newType_ == FUN_PLAYER)
        {
            // Info is always first; Talent also needs the level check in CanShowTalentTab.
            firstTab = AddFunTab(Tab_Player_Info);
            if (CanShowTalentTab())
            {
                AddFunTab(Tab_Player_Talent);
            }

            if (FunctionPermissionConst.playerTitle())
            {
                AddFunTab(Tab_Player_Title);
            }

            if (FunctionPermissionConst.playerMount())
            {
                AddFunTab(Tab_Player_Mount);
            }
        }
        else if (newType_ == FUN_PET)
        {
            firstTab = AddFunTab(Tab_Pet_Cage);
            AddFunTab(Tab_Pet_Attribute);

            if (FunctionPermissionConst.petEquipment())
            {
                AddFunTab(Tab_Pet_Equipment);
            }

            if (FunctionPermissionConst.petSkill())
            {
                AddFunTab(Tab_Pet_Skill);
            }

            if (FunctionPermissionConst.petTrick())
            {
                AddFunTab(Tab_Pet_Trick);
            }

			if (FunctionPermissionConst.petTeam())
            {
                AddFunTab(Tab_Pet_Team);
            }
        }
        else if (newType_ == FUN_PACKET)
        {
			List<com.obrevel.xy.modules.player.data.Tab> tabList = DataCache.getArrayByClsWithoutSort<com.obrevel.xy.modules.player.data.Tab>();
			// Sorts ascending by order. The row with order 1 becomes the first tab, and if no
			// type-1 row has order 1, firstTab stays null.
			tabList.Sort(delegate (com.obrevel.xy.modules.player.data.Tab lhs, com.obrevel.xy.modules.player.data.Tab rhs)  {
				return lhs.order.CompareTo(rhs.order);
			});
			
            for (int i = 0; i<tabList.Count; i++ )
            {
				if (tabList [i].type == 1) 
				{
					if (tabList[i].order == 1) {
						firstTab = AddFunTab (tabList[i].key);
					} else {
						AddFunTab (tabList[i].key);
					}
                }
            }
        }
        else if (newType_ == FUN_SOCIAL)
        {
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单")
                                         , I18nMessagesManager.gettext("入口—洞府界面的好友入口按钮"));
            // Without the friend permission, the mail list becomes the first tab.
            if (FunctionPermissionConst.friend())
            {
                firstTab = AddFunTab(Tab_Mail_Friend);
                AddFunTab(Tab_Mail_All);
            }
            else
            {
                firstTab = AddFunTab(Tab_Mail_All);
            }
            
            AddFunTab(Tab_Mail_System);
            AddFunTab(Tab_Mail_Search);
            AddFunTab(Tab_Guild_QQ);
        }
        else if (newType_ == FUN_GUILD)
        {
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单")
                                         , I18nMessagesManager.gettext("入口—洞府界面的帮会按钮"));
            firstTab = AddFunTab(Tab_Guild_Info);
            AddFunTab(Tab_Guild_Member);
            // The approval tab appears only when the player's own guild record exists and its
            // position has isApproval equal to 1.
            if (GuildModel.Instance.getSelf() != null
                && GuildModel.Instance.getSelf().playerPosition.isApproval == 1)
            {
                AddFunTab(Tab_Guild_Approval);
            }
            AddFunTab(Tab_Guild_Rank);
            AddFunTab(Tab_Guild_Diplomacy);
        }
        else if (newType_ == FUN_SYS)
        {
            UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("主菜单")
                                         , I18nMessagesManager.gettext("入口—洞府界面的设置入口按钮"));
            // Sound is the first and default system tab.
            firstTab = AddFunTab(Tab_Sys_Sound);
            AddFunTab(Tab_Sys_Other);
            AddFunTab(Tab_Sys_Tips);
            AddFunTab(Tab_Sys_Account);
        }
        else if (newType_ == FUN_INTENSIFY)
        {
            // The first permitted entry in this sequence becomes firstTab. If none is permitted,
            // firstTab stays null and no tab is added.
            if (FunctionPermissionConst.intensify_determine())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_Jianding);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }

            if (FunctionPermissionConst.intensify_risingStar())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_Shengxing);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }

            if (FunctionPermissionConst.intensify_baptize())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_Xilian);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }

            if (FunctionPermissionConst.intensify_embed())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_Xiangqian);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }

            if (FunctionPermissionConst.intensify_blend())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_Hecheng);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }

            if (FunctionPermissionConst.intensify_decompose())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_Fenjie);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }

            if (FunctionPermissionConst.mergeStar())
            {
                UITabButton tabButton = AddFunTab(Fun_Intensify_Pet_MargeStar);
                if (firstTab == null)
                {
                    firstTab = tabButton;
                }
            }
        }

        // Undoes any Dongfu layout using the values captured in Init.
        Transform tempTransform = panelBgSprite.transform;
        tempTransform.localPosition = this.panelBgSpritePosition;
        tempTransform.localScale = this.panelBgSpriteScale;

        _subTabBar.Reposition();

        // A pending name that is not a registered key is discarded.
        if (!tabInfos.ContainsKey(_nextSubTabName))
        {
            _nextSubTabName = string.Empty;
        }

        // A pending request overrides the default, using the button stored for that key by
        // AddFunTab.
        if (!string.IsNullOrEmpty(_nextSubTabName))
        {
            TabInfo info = tabInfos[_nextSubTabName];
            firstTab = info.btn;
            _nextSubTabName = string.Empty;
        }

        // firstTab can be null here, for example for an unrecognised function id.
        _subTabBar.SetSelectTab(firstTab);

        // Unloading runs after the new tab is chosen, on the switch where CheckSwitchTimes
        // returned true.
        if (needUnloadSource)
        {
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }

        RefreshPanel();
    }

    /// <summary>
    /// Refreshes only when the panel's object is active and the panel is enabled.
    /// </summary>
    private void RefreshPanel()
    {
        UIPanel panel = GetComponent<UIPanel>();

        if (NGUITools.GetActive(panel.gameObject) && panel.enabled)
        {
            panel.Refresh();
        }
    }

    /// <summary>
    /// 能否显示天赋框
    /// 玩家的等级达到天赋中所有项的最高等级
    /// </summary>
    /// <returns>The show talent tab.</returns>
    private bool CanShowTalentTab()
    {
        if (!FunctionPermissionConst.talent())
        {
            return false;
        }
        // 玩家等级
        // 获取开启等级
        Dictionary<int, com.obrevel.xy.modules.player.data.Talent> dic = DataCache.getDicByCls<com.obrevel.xy.modules.player.data.Talent>();
        if (dic == null)
        {
            return false;
        }
        // Example: talents requiring levels 20, 35 and 50 give 50, so a level 49 player gets false
        // and a level 50 player gets true. An empty table leaves 0, so any level of 0 or more
        // passes.
        int maxPlayerLevel = 0;
        foreach (KeyValuePair<int, com.obrevel.xy.modules.player.data.Talent> pair in dic)
        {
            com.obrevel.xy.modules.player.data.Talent tmp = pair.Value;
            if (maxPlayerLevel < tmp.playerGarde)
            {
                maxPlayerLevel = tmp.playerGarde ;
            }
        }

        int playerLevel = PlayerModel.Instance.GetPlayer().grade;
        return playerLevel >= maxPlayerLevel;
    }

   /// <summary>
   /// The new entry's button stays null until AddFunTab adds it to the sub-tab bar.
   /// </summary>
   private void AddTabInfoToMap(string type, string name, string prefabPath)
    {
        TabInfo info = new TabInfo();
        info.type = type;
        info.name = name;
        info.prefabPath = prefabPath;
        tabInfos[type] = info;
    }

    void onCloseBtn()
    {
        ProxyMainModule.Close();
    }

    /// <summary>
    /// Adds the labelled button to the sub-tab bar and stores it back in tabInfos, so
    /// OnTabItemChanged can later select it by key.
    /// </summary>
    UITabButton AddFunTab(string tabType)
    {
        TabInfo info = tabInfos[tabType];
        info.btn = _subTabBar.AddTab(info.name, tabType);
        tabInfos[tabType] = info;

        return tabInfos[tabType].btn;
    }

    /// <summary>
    /// Tears down the loaded content view, if any.
    /// </summary>
    public void Destroy()
    {
        if (_currTabView != null)
        {
            _currTabView.Destroy();
        }
    }

    /** 根据类型打开某个子TAB（实现跨模块切子TAB） */

    public void OpenSubTab(string tabId, string subTabName, bool animation = false)
    {
        // Set before the jump because OnTabItemChanged reads and clears this field. If
        // _tabBar.IsStart is true after the jump, the request is dropped.
        _nextSubTabName = subTabName;
        _tabBar.jumpTab(tabId);

        if (_tabBar.IsStart)
        {
            _nextSubTabName = string.Empty;
        }
    }

    /// <summary>
    /// boolen -- need unload assets
    /// </summary>
    /// <returns></returns>
    private bool CheckSwitchTimes()
    {
        // Example: starting from -1, calls one to four give 0 to 3 and return false. The fifth
        // call reaches 4, which is above 3, so it returns true and resets to 0. After that, every
        // fourth call returns true.
        mSwitchTimes++;

        if (mSwitchTimes > NeedUnloadSwitchTimes)
        {
            mSwitchTimes = 0;
            return true;
        }

        return false;
    }

    /// <summary>
    /// 隐藏主菜单
    /// </summary>
    public void HideAllMyTabBar()
    {
        // Guarded because the bar is a serialized reference that may be unassigned.
        if (_tabBar != null)
        {
            _tabBar.HideAllTabBar();
        }
    }
}
