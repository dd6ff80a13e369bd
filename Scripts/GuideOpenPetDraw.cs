/*
 * After a delay, points at the pet draw button. A click on it clears NeedReExcute, points at the
 * first-level draw button and finishes the action. A pause on either pointer also finishes it.
 */
using UnityEngine;

public class GuideOpenPetDraw : BaseGuideAction
{
    public GuideOpenPetDraw()
    {
    }

    protected override void DoExcute()
    {
        NeedReExcute = true;

        // Invoke calls the method by name after 0.3 seconds. NeedReExcute stays set during the
        // wait and whenever the button turns out to be missing.
        Invoke("DelayPetDrawBtnGuide", 0.3f);
    }

    void DelayPetDrawBtnGuide()
	{
        GameObject HandbookButton = Utility.GetGameObjectWithNameLink("MainUIObject",
            "TopRightAnchor/Daily/PetDrawBtn");
        // The main UI is hidden (a battle): the guide runs again when it shows.
        if (HandbookButton == null)
            return;

        PointToGameObject.Instance.PointTo(HandbookButton,
            OnPetDrawOpen, 
            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            I18nMessagesManager.gettext("点击招募"),
            0,0,
            true, 
            true
			);
    }

    void OnPetDrawOpen()
    {
        // Cleared once the draw panel is reached, before the final pointer.
        NeedReExcute = false;
        GameObject DrawBlock = Utility.GetGameObjectWithNameLink("PetDrawEx2Prefab(Clone)",
            "PetDrawPanel/DrawGroup/1_Lv1ButtonGroup/Lv1Button");

        PointToGameObject.Instance.PointTo(DrawBlock,
                        null,
                        new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                        null,
             I18nMessagesManager.gettext("尝试召唤神灵助阵"),
             0,0,true,
             true
			);
        Finish();
    }


    void OnGuidePause()
    {
        Finish();
    }
}
