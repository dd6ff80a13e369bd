/*
 * Points from the head sprite to the Dongfu tab and then to the dyc_button, where the chain stops.
 * The Dongfu tab step is skipped when the Dongfu container already exists. KeepGuide, called from
 * outside, points at the first challenge cell and finishes the action. Pauses on the head and
 * Dongfu tab steps also finish it.
 */
using UnityEngine;

public class GuideOpenChallenge : BaseGuideAction
{
	public GuideOpenChallenge()
	{
	}
	
	protected override void DoExcute()
    {
        // Set when the first pointer appears. This class never clears it.
        NeedReExcute = true;

        GameObject HeadButton = Utility.GetGameObjectWithNameLink("MainUIObject",
            "TopLeftAnchor/PlayerInfoPane/HeadSprite");

        PointToGameObject.Instance.PointTo(HeadButton,
            onHeadClickFinish,
            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            I18nMessagesManager.gettext("【乾坤斗阵】功能已开启"),
            50,
            -50,
            true
			);
    }

    void onHeadClickFinish()
    {
        // 防止之前共闯二次打开出现的问题
        if (GameObject.Find("DongfuContainer(Clone)") == null)
        {
            GameObject DongfuButton = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
                "TabViewContainer/TabBarGroup/Dongfu");

            PointToGameObject.Instance.PointTo(DongfuButton,
               OnDongfuClick,
                new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                null,
                I18nMessagesManager.gettext("点击进入洞府"),
			    0,0,false
                );
        }
        else
        {
            // The Dongfu view is already open, so the chain goes straight to the dyc_button
            // pointer.
            OnDongfuClick();
        }
    }


    void OnDongfuClick()
    {
        GameObject DongfuButton = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
                "TabViewContainer/ContentLocator/DongfuContainer(Clone)/dyc_button");
        // No callbacks are passed here, so the chain waits until KeepGuide is called.
        PointToGameObject.Instance.PointTo(DongfuButton,
                null,
                null,
                null,
                I18nMessagesManager.gettext("点击进入乾坤斗阵"),
                0,0,false
                );
    }

    public void KeepGuide()
    {
        GameObject StarButtonObject = Utility.GetGameObjectWithNameLink("ChallengeContentPane",
                "EnemyGroup/ChallengeCell_1");

        PointToGameObject.Instance.PointTo(StarButtonObject,
                null,
                null,
                null,
                I18nMessagesManager.gettext("点头像进入挑战"),
                0,0,false
                );
        Finish();
    }

    void OnGuidePause()
    {
        Finish();
    }
}
