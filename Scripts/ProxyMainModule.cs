/*
 * Opens, hides, resumes and closes the main function window, which is a single module loaded from
 * one prefab path through ModuleManager, and gives many entry points that each lead to a chosen
 * function and tab inside it. Opening the window hides the world layer and the "SceneLayer"
 * object, stops world triggers, hides the main UI and turns off popos. Close reverses these steps
 * and then raises MainModuleCloseEvent with CurrFunType and CurrTabType. Hide and resume switch
 * the window off and on without closing it, so other modules can sit in its place and return to
 * it. The sceneLayer reference is cached between calls and cleared only by Close.
 */
using UnityEngine;

public class ProxyMainModule
{
    private const string NAME = "Prefabs/Module/MainView/NewMainModulePrefab";

    /// <summary>
    /// When Open runs with isNew false, this and CurrTabType reopen the last function tab, but only
    /// if both are non-empty. Both are also handed to MainModuleCloseEvent on Close. The intensify
    /// overload of OpenIntensifyEquip sets this one to "Fun_Intensify".
    /// </summary>
    public static string CurrFunType;//当前打开的功能
    public static string CurrTabType;//当前打开的功能的tab标签

    //主界面关闭回调
    public delegate void MainModuleCloseCallback(string CurrFunType, string CurrTabType);

    /// <summary>
    /// Raised last in Close, and only when the module was loaded, so subscribers see CurrFunType
    /// and CurrTabType as they stood at that moment.
    /// </summary>
    public static event MainModuleCloseCallback MainModuleCloseEvent;

    /// <summary>
    /// The "SceneLayer" object, looked up with GameObject.Find only when this is null. It is
    /// deactivated while the window shows and reactivated by Hide and Close. Close resets it to
    /// null, so the next open searches again.
    /// </summary>
    private static GameObject sceneLayer = null;

    /// <summary>
    /// Returns null without opening anything when the auto hang-up check passes or UIManager.UILOCK
    /// is set. The tab helpers below stop on that null. If the module already exists, it is only
    /// reactivated and the world and scene layers are hidden; there is no tab restore, no popo
    /// change, no trigger stop and no main UI hide.
    /// </summary>
    public static GameObject Open(bool isNew = false)
    {
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return null;
        }

        if (UIManager.UILOCK)
        {
            return null;
        }

        GameObject module = ModuleManager.Instance.GetModule(NAME);
        if (module != null)
        {
            module.SetActive(true);
            UIManager.Instance.ShowOrHideWorldLayer(false);

            if (null != sceneLayer)
            {
                sceneLayer.SetActive(false);
            }
            else
            {
                sceneLayer = GameObject.Find("SceneLayer");
                if (null != sceneLayer)
                {
                    sceneLayer.SetActive(false);
                }
            }
            return module;
        }
        module = ModuleManager.Instance.OpenFunModule(NAME, -10);
        // Example: if CurrFunType is "Fun_Pet" and CurrTabType is "Tab_Pet_Skill", a plain Open()
        // reopens that tab. Helpers that call Open(true) skip this step and pick their own tab
        // right after.
        if (!isNew && CurrFunType != null && CurrFunType.Length > 0 && CurrTabType != null && CurrTabType.Length > 0)
        {
            module.GetComponentInChildren<UITabViewController>().OpenSubTab(CurrFunType, CurrTabType);
        }
        // Popos stay off while the window is up; Close sets this back to true.
        PopoTrigger.CanShowPopo = false;

        if (null != sceneLayer)
        {
            sceneLayer.SetActive(false);
        }
        else
        {
            sceneLayer = GameObject.Find("SceneLayer");
            if (null != sceneLayer)
            {
                sceneLayer.SetActive(false);
            }
        }
        // Close undoes these three steps with ShowOrHideWorldLayer(true), StartWorldTrigger and
        // ShowMainUI.
        UIManager.Instance.ShowOrHideWorldLayer(false);
        UIManager.Instance.StopWorldTrigger();
        UIManager.Instance.HideMainUI();

        return module;
    }

    /// <summary>
    /// Does nothing when the module isn't loaded, so the close event fires only for a real close.
    /// The order is: tab controllers are destroyed, then popos, scene layer, world layer, triggers
    /// and main UI are restored, then the module is closed, and last the event is raised.
    /// </summary>
    public static void Close()
    {
        GameObject clone = ModuleManager.Instance.GetModule(NAME);

        //解决 由于 pet attribute 销毁时没有断开 精灵icon事件 ，重新打开 会向销毁的节点存放图片数据的问题。
        if(clone)
        {
            // The true argument includes inactive children, so tabs not currently shown are
            // destroyed as well.
            UITabViewController[] tabs = clone.GetComponentsInChildren<UITabViewController>(true);
            for (int i = 0; i < tabs.Length; i++)
            {
                UITabViewController tab = tabs[i];
                tab.Destroy();
            }
        
        
            PopoTrigger.CanShowPopo = true;

            if (null != sceneLayer)
            {
                sceneLayer.SetActive(true);
                // Cleared so the next Open or resume finds the object again instead of keeping the
                // reference across a close.
                sceneLayer = null;
            }

            UIManager.Instance.ShowOrHideWorldLayer(true);
            UIManager.Instance.StartWorldTrigger();
            UIManager.Instance.ShowMainUI();
            ModuleManager.Instance.CloseFunModule(NAME);
            if (MainModuleCloseEvent != null)
            {
                MainModuleCloseEvent(CurrFunType, CurrTabType);
            }
        }
    }

    /// <summary>
    /// Unlike Close, this leaves the module loaded and keeps the world triggers, main UI, popo flag
    /// and sceneLayer cache as they are. The pet draw and pet mix modules call it before opening
    /// their own window and call resume when they close.
    /// </summary>
    public static void Hide()
    {
        GameObject clone = ModuleManager.Instance.GetModule(NAME);
        if (clone != null)
        {
            if (null != sceneLayer)
            {
                sceneLayer.SetActive(true);
            }

            UIManager.Instance.ShowOrHideWorldLayer(true);
            clone.SetActive(false);
        }
    }

    /// <summary>
    /// Counterpart of Hide: it reactivates an existing module and hides the world and scene layers
    /// again. It does nothing if the module was closed in the meantime.
    /// </summary>
    public static void resume()
    {
        GameObject clone = ModuleManager.Instance.GetModule(NAME);
        if (clone != null)
        {
            clone.SetActive(true);
            UIManager.Instance.ShowOrHideWorldLayer(false);
            if (null != sceneLayer)
            {
                sceneLayer.SetActive(false);
            }
            else
            {
                sceneLayer = GameObject.Find("SceneLayer");
                if (null != sceneLayer)
                {
                    sceneLayer.SetActive(false);
                }
            }
        }
    }

    public static void OpenDongfu()
    {
        // Open(true) keeps the saved tab from being restored before this helper picks its own. A
        // null result (hang-up or UI lock) ends the call.
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_DongFu", "");
    }

    public static void OpenPlayerInfo()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Player", "Tab_Player_Info");
    }

    public static void OpenPetProperty()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Pet", "Tab_Pet_Attribute");
    }

    public static void OpenPetCage()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Pet", "Tab_Pet_Cage");
    }

    public static void OpenPetEquipment()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Pet", "Tab_Pet_Equipment");
    }

    public static void OpenPetSkill()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Pet", "Tab_Pet_Skill");
    }

    public static void OpenPacket()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Packet", "Tab_Packet_All");
    }

    /// <summary>
    /// The main window is closed before the other module opens, and only when the permission check
    /// passes.
    /// </summary>
    public static void OpenLingxiBeidou()
    {
        if (FunctionPermissionConst.lingXiBeiDou(true))
        {
            Close();
            ProxyLingxiBeidouModule.Open();
        }
    }

    public static void OpenGuild()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Guild", "Tab_Guild_Info");
    }

    public static void OpenGuildDiplomacy()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }

        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Guild", "Tab_Guild_Diplomacy");
    }

    public static void openMail(int type)
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }

        // Type 1 selects the system mail tab; every other value, including 0 or negatives, opens
        // the all-mail tab.
        if (type == 1)
            clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Social", "Tab_Mail_System");
        else
            clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Social", "Tab_Mail_All");
    }

    /// <summary>
    /// Switches tabs only in a main window that is already loaded and never opens one; if the
    /// module is absent, nothing happens.
    /// </summary>
    public static void openFriendInternalCalls()
    {
        GameObject mainModule = ModuleManager.Instance.GetModule(NAME);
        if (mainModule == null)
        {
            return ;
        }

        mainModule.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Social", "Tab_Mail_Friend");
    }

    public static void OpenIntensifyEquip() 
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }

        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Intensify", "Fun_Intensify_Pet_Shengxing");
    }

    public static void OpenIntensifyEquip(string petId_, object extraObject_, object extraObjectForEquip_) 
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }
        // Set before the tab opens, so the close event reports the intensify function. CurrTabType
        // is left as it was.
        CurrFunType = "Fun_Intensify";
        UITabViewController tabCtrl = clone.GetComponentInChildren<UITabViewController>();
        // The pet id and extra objects are set on the controller first, and the
        // Fun_Intensify_Pet_Shengxing tab is opened after.
        tabCtrl.SetIntensifyData(petId_, extraObject_, extraObjectForEquip_);
        tabCtrl.OpenSubTab("Fun_Intensify", "Fun_Intensify_Pet_Shengxing");
    }

    // 打开签到功能
    public static void OpenDailySignIn()
    {
        // Sign-in opens only in main UI mode; OpenActive and OpenAcceptedMission have no such
        // check.
        if (UIManager.Instance.UIMode != UIManager.Mode.MODE_MAIN)
        {
            return;
        }

        ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_sign);
    }

    // 打开活跃度功能
    public static void OpenActive()
    {
        ProxySingleDailyMissionContent.OpenDailyContent(ProxySingleDailyMissionContent.type_active);
    }

    // 打开坐骑界面
    public static void OpenMountPane()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }

        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Player", "Tab_Player_Mount");
    }

    // 打开天赋界面
    public static void OpenTalent()
    {
        GameObject clone = Open(true);
        if (clone == null)
        {
            return;
        }

        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Player", "Tab_Player_Talent");
    }

    //打开已经接受的任务
    public static void OpenAcceptedMission()
    {
        ProxySingleDailyMissionContent.OpenMissionContent(ProxySingleDailyMissionContent.type_accepted);
    }

    public static void OpenVip() 
    {
        // Opens the VIP module directly without touching the main window's state.
        ProxyVipModule.Open(-10);

    }
    //打开带动态按钮的背包面板
    public static void OpenPackSackWithHideBottomTabBar()
    {
        GameObject clone = OpenMainViewInPremiumView(true);

        if (clone == null)
        {
            return;
        }

        clone.GetComponentInChildren<UITabViewController>().OpenSubTab("Fun_Packet", "Tab_Packet_All");

        // Opens the packet tab, then hides every tab bar of the controller.
        clone.GetComponentInChildren<UITabViewController>().HideAllMyTabBar();

    }

    //as2 方法，原名为SetMainViewInZhengBaXian ；但是其本意为 MainView在 争霸仙域中 这里的 争霸仙域中 是指 mainView的主体 size大于 MainView 中的mask层，类似争霸仙境中显示皇冠样式，故 更名为   SetMainViewInPremiumView
    public static GameObject OpenMainViewInPremiumView(bool isNew = false)
    {
        GameObject module = ModuleManager.Instance.OpenModule(NAME, -10);
        if (!isNew && CurrFunType != null && CurrFunType.Length > 0 && CurrTabType != null && CurrTabType.Length > 0)
        {
            module.GetComponentInChildren<UITabViewController>().OpenSubTab(CurrFunType, CurrTabType);
        }

        PopoTrigger.CanShowPopo = false;
      

        sceneLayer = GameObject.Find("SceneLayer");
        if (null != sceneLayer)
        {
            sceneLayer.SetActive(false);
        }
        UIManager.Instance.ShowOrHideWorldLayer(false);
        UIManager.Instance.StopWorldTrigger();

        UIManager.Instance.HideMainUI();

        return module;
    }


}
