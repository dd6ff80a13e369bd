/*
 * Points at the main menu button first, but only when its open group is inactive. Next it points
 * at the Illustrations entry, and then at the get-pet button in the handbook, where the action
 * finishes. A pause at any step finishes it too.
 */
using UnityEngine;

public class GuideOpenPetHandBook : BaseGuideAction
{
	public GuideOpenPetHandBook()
	{
	}

    /// <summary>
    /// Holds the target of the latest pointer and is overwritten at each step.
    /// </summary>
    private GameObject pointGO;

    protected override void DoExcute()
    {
        NeedReExcute = true;
        GameObject _mainButton = Utility.GetGameObjectWithNameLink("MainUIObject",
            "BottomLeftAnchor/MainBtn/OpenGroup");
        // The main UI is hidden (a battle): the guide runs again when it shows.
        if (_mainButton == null)
            return;

        // An inactive open group needs the menu button clicked first. An active one goes straight
        // to the Illustrations pointer.
        if (!_mainButton.activeSelf)
        {
            pointGO = Utility.GetGameObjectWithNameLink("MainUIObject",
                "BottomLeftAnchor/MainBtn/Button");
            PointToGameObject.Instance.PointTo(pointGO,
                OnClickMainBtn,
                new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                pointGO,
                I18nMessagesManager.gettext("【召唤妖灵】功能已开启"));
        }
        else
            OnClickMainBtn();
    }

    void OnClickMainBtn()
    {
        pointGO = Utility.GetGameObjectWithNameLink("MainUIObject",
            "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/2/Illustrations");

        PointToGameObject.Instance.PointTo(pointGO,
            OnOpenHandBook,
                       new PointToGameObject.GuidePauseDelegate(OnGuidePause),
                       null,
            I18nMessagesManager.gettext("查看妖灵图鉴"),
            0,0,
            true
		);
    }

    void OnOpenHandBook()
	{
        NeedReExcute = false;
        GameObject ChallengeButton = Utility.GetGameObjectWithNameLink("PetHandBookContainer(Clone)",
            "PetInfo/GetPetButton");

        

        PointToGameObject.Instance.PointTo(ChallengeButton,
            null, 
            new PointToGameObject.GuidePauseDelegate(OnGuidePause),
            null,
            I18nMessagesManager.gettext("尝试召唤湘灵")
			);
        // The action finishes right after the last pointer, which has no click callback.
        Finish();
    }


    void OnGuidePause()
    {
        Finish();
    }
    
}
