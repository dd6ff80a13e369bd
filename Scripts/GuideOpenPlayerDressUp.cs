/*
 * Guides the player to wear a fashion item. If the quick menu's OpenGroup is inactive it first
 * points at the menu button, then the player button, then ClothItem in the player info pane, then
 * the change-equip button. Steps chain through PointTo click callbacks, the pause callback ends
 * the action, and pointGO holds the current target. NeedReExcute stays set through the first three
 * pointers.
 */
using UnityEngine;

/// <summary>
/// 点击引导幻化
/// </summary>
public class GuideOpenPlayerDressUp : BaseGuideAction
{
    private GameObject pointGO;

    public GuideOpenPlayerDressUp()
    {
    }

    protected override void DoExcute()
    {
        NeedReExcute = true;

        GameObject go = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/OpenGroup");
        // The main UI is hidden (a battle): the guide runs again when it shows.
        if (go == null)
            return;
        // When OpenGroup is inactive the menu button pointer comes first; otherwise the player
        // button step runs directly.
        if (!go.activeSelf)
        {
            pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/Button");
            PointToGameObject.Instance.PointTo(pointGO, OnClickMainBtn,
                                           OnGuidePause, pointGO, I18nMessagesManager.gettext("获得了师门赠送的【时装】"), 0, 0, false, false);
        }
        else
        {
            OnClickMainBtn();
        }
    }

    private void OnClickMainBtn()
    {
        pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
        PointToGameObject.Instance.PointTo(pointGO, OnPlayerInfoClick,
                                       OnGuidePause, null, I18nMessagesManager.gettext("点击打开【角色-时装】界面"), 0, 0, true, false);
    }

    private void OnPlayerInfoClick()
    {
        pointGO = Utility.GetGameObjectWithNameLink("PlayerInfoContentPane(Clone)", "ClothsPanel/ClothItem");
        PointToGameObject.Instance.PointTo(pointGO, OnSelectClothItem,
                                       OnGuidePause, null, I18nMessagesManager.gettext("查看时装-裙甲"), 0, 0, false, false);
    }

    private void OnSelectClothItem()
    {
        // Cleared only once the cloth item has been clicked, so an interruption at any earlier
        // pointer reruns the whole guide.
        NeedReExcute = false;

        pointGO = Utility.GetGameObjectWithNameLink("ChangeEquipContainer(Clone)", "ChangeEQButton");
        PointToGameObject.Instance.PointTo(pointGO, null,
                                       OnGuidePause, null, I18nMessagesManager.gettext("点击穿戴时装"), 0, 0, false, false);

        // Finish runs right after the change-equip pointer is shown; the click on it is not
        // awaited.
        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
