/*
 * Points at the head icon, then at the Dongfu tab if its container is not open, then at the
 * syt_button. It finishes right after that last pointer is shown. NeedReExcute stays set until the
 * head pointer is clicked.
 */
using UnityEngine;

/// <summary>
/// 点击指引开启延维塔
/// </summary>
public class GuideOpenTower : BaseGuideAction
{
    public GuideOpenTower()
    {
    }

    protected override void DoExcute()
    {
        NeedReExcute = true;

        GameObject pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "TopLeftAnchor/PlayerInfoPane/HeadSprite");
        // The main UI is hidden (a battle): the guide runs again when it shows.
        if (pointGO == null)
            return;
        PointToGameObject.Instance.PointTo(pointGO, onHeadClickFinish,
                                           OnGuidePause, null, I18nMessagesManager.gettext("【延维塔】功能开启!"), 50, -50, true, false);
    }

    private void onHeadClickFinish()
    {
        NeedReExcute = false;

        // GameObject.Find sees only active objects, so an already open Dongfu container goes
        // straight to the syt_button step.
        GameObject go = GameObject.Find("DongfuContainer(Clone)");
        if (go == null)
        {
            PointToGameObject.Instance.PointTo(Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/TabBarGroup/Dongfu"), OnDongfuClick,
                                               OnGuidePause, null, I18nMessagesManager.gettext("点击进入洞府"), 0, 0, false, false);
        }
        else
        {
            OnDongfuClick();
        }
    }

    private void OnDongfuClick()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/ContentLocator/DongfuContainer(Clone)/syt_button");
        // This pointer passes null for both callbacks, so OnGuidePause is not attached at this
        // step and Finish follows immediately.
        PointToGameObject.Instance.PointTo(go, null,
                                           null, null, I18nMessagesManager.gettext("点击进入延维塔"), 0, 0, false, false);
        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
