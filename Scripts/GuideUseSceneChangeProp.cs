/*
 * Leads the player through a chain of clicks, each pointer's click callback pointing at the next
 * target. The chain goes from the quick menu to the inventory, selecting and using one item,
 * closing the inventory, opening the scene name and the world map, and finally pointing at a scene
 * button. Any pause callback ends the action through Finish. NeedReExcute stays true only until
 * the menu step is passed, and HasGuide is set once the scene-name step is reached.
 */
using UnityEngine;

public class GuideUseSceneChangeProp : BaseGuideAction
{
    private GameObject pointGO;
    public static bool HasGuide = false;
    /// <summary>
    /// If the menu group is missing or already open, the menu-button step is skipped and the chain
    /// starts at the inventory button.
    /// </summary>
    protected override void DoExcute()
    {
        NeedReExcute = true;
        GameObject mainBtn = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/OpenGroup");
        if (mainBtn != null && !mainBtn.activeSelf)
        {
            pointGO = Utility.GetGameObjectWithNameLink("MainUIObject","BottomLeftAnchor/MainBtn/Button");
            PointToGameObject.Instance.PointTo(
                pointGO,
                OnClickMainBtn,
                OnGuidePause,
                pointGO,
                I18nMessagesManager.gettext("打开快捷菜单"));
        }
        else
        {
            OnClickMainBtn();
        }
    }

    void OnClickMainBtn()
    {
        NeedReExcute = false;
        pointGO = Utility.GetGameObjectWithNameLink("MainUIObject",
            "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet");
        PointToGameObject.Instance.PointTo(
            pointGO, OnPacketClicked, OnGuidePause, null, I18nMessagesManager.gettext("点击打开物品栏"));
    }

    private void OnPacketClicked()
    {
        GameObject selectItem = Utility.GetGameObjectWithNameLink("PacketNavigatorContentPane(Clone)", "ItemsPanel/UITable/ItemCell_25001");
        PointToGameObject.Instance.PointTo(
            selectItem, FinishSelectItem, OnGuidePause, null, I18nMessagesManager.gettext("点击选中潜地珠"));
    }

    private void FinishSelectItem()
    {
        GameObject useButton = Utility.GetGameObjectWithNameLink("PacketNavigatorContentPane(Clone)","UseButton");
        PointToGameObject.Instance.PointTo(
            useButton, OnUserButtonClick, OnGuidePause, null, I18nMessagesManager.gettext("使用潜地珠"));
    }

    void OnUserButtonClick()
    {
        GameObject closeButton = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)","TabViewContainer/ClosePanel/CloseButton");
        PointToGameObject.Instance.PointTo(
            closeButton, DelayOnCloseButtonClick, OnGuidePause, null, I18nMessagesManager.gettext("关闭物品栏"));
    }

    private void DelayOnCloseButtonClick()
    {
        // Invoke finds the method by its string name after half a second, so renaming
        // OnCloseButtonClick breaks this step without any compile error.
        Invoke("OnCloseButtonClick",0.5f);
    }

    void OnCloseButtonClick()
    {
        GameObject sceneName = Utility.GetGameObjectWithNameLink("MainUIObject","TopRightAnchor/ScenesName");
        PointToGameObject.Instance.PointTo(
            sceneName, DelayOnSceneNameClick, OnGuidePause,
            null, I18nMessagesManager.gettext("打开寻路界面"),-60,-12,true);
        HasGuide = true;
    }

    private void DelayOnSceneNameClick()
    {
        Invoke("OnSceneNameClick",0.5f);
    }

    /// <summary>
    /// The world-map tab is pointed at only when the map panel is missing or hidden; otherwise the
    /// chain moves straight on.
    /// </summary>
    private void OnSceneNameClick()
    {        
        GameObject mapAndScenesWin = Utility.GetGameObjectWithNameLink("MapAndScenesWin(Clone)","WorldMapPanel");
        if (mapAndScenesWin == null || !mapAndScenesWin.activeSelf)
        {
            GameObject worldMapBtn  = Utility.GetGameObjectWithNameLink("MapAndScenesWin(Clone)","TabBtnGroup/1_WorldMapButton");
            PointToGameObject.Instance.PointTo(
               worldMapBtn, OnWorldMapClick, OnGuidePause, null, I18nMessagesManager.gettext("打开世界地图"));
        }
        else
        {
            OnWorldMapClick();
        }
    }

    /// <summary>
    /// Finish runs right after the pointer is placed, without waiting for the click. It also runs
    /// with no pointer if the map group or the button is not found.
    /// </summary>
    private void OnWorldMapClick()
    {
        GameObject peachMap = GameObject.Find("MapGroupPrefab_1700(Clone)");
        if (peachMap != null)
        {
            Transform peachBtn = peachMap.transform.Find("SceneGroup/SceneButton_Guide");
            if (peachBtn != null)
            {
                PointToGameObject.Instance.PointTo(peachBtn.gameObject, null,
                    OnGuidePause, null, I18nMessagesManager.gettext("传送到桃源乡"));
            }
        }
        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
