/*
 * Guides the player to summon a mount. If the quick menu's OpenGroup is inactive it first points
 * at the menu button, then the player button, then the mount tab, then the riding button. Steps
 * chain through PointTo click callbacks, the pause callback ends the action, and pointGO holds
 * whichever target is current. NeedReExcute is cleared when the mount tab step starts, so an
 * interruption before that makes the guide run again.
 */
using UnityEngine;

/// <summary>
/// 指引开启坐骑
/// </summary>
public class GuideOpenPetRiding : BaseGuideAction
{
    private GameObject pointGO;

    public GuideOpenPetRiding()
    {
    }

    protected override void DoExcute()
    {
        NeedReExcute = true;

        GameObject go = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/OpenGroup");
        // The main UI is hidden (a battle): the guide runs again when it shows.
        if (go == null)
            return;
        // An inactive OpenGroup gets the menu button pointer first, and only this call passes
        // pointGO as the fourth argument. When OpenGroup is active the flow jumps straight to the
        // player button.
        if (!go.activeSelf)
        {
            pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/Button");
            PointToGameObject.Instance.PointTo(pointGO, OnClickMainBtn,
                                           OnGuidePause, pointGO, I18nMessagesManager.gettext("打开快捷菜单"), 0, 0, false, false);
        }
        else
        {
            OnClickMainBtn();
        }
    }

    private void OnClickMainBtn()
    {
        pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
        // Like the opening pointer elsewhere, this one passes true for the first flag; the later
        // steps pass false.
        PointToGameObject.Instance.PointTo(pointGO, OnOpenPetMountContent,
                                       OnGuidePause, null, I18nMessagesManager.gettext("使用【坐骑】功能"), 0, 0, true, false);
    }

    private void OnOpenPetMountContent()
    {
        NeedReExcute = false;

        pointGO = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/TabBar(Clone)/3TabButton_Tab_Player_Mount");
        PointToGameObject.Instance.PointTo(pointGO, OnSelectRidingPet,
                                       OnGuidePause, null, I18nMessagesManager.gettext("查看角色坐骑"), 0, 0, false, false);
    }

    private void OnSelectRidingPet()
    {
        pointGO = Utility.GetGameObjectWithNameLink("PlayerPetMountContentPane(Clone)", "rightContentAnchor/curPetInfoPan/PetRidingButton");
        PointToGameObject.Instance.PointTo(pointGO, null,
                                       OnGuidePause, null, I18nMessagesManager.gettext("尝试召唤坐骑"), 0, 0, false, false);
        // Finish follows the last pointer at once, so nothing waits on the riding-button click.
        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
