/*
 * Shows a pet-skill icon. If SetGuide(true) was called before DoExcute, it walks the player
 * through learning: point at the icon, open the skill panel, press learn, pick another pet, learn
 * again and close the panel. _guide sets the third AddGuideTip argument and decides whether a
 * click ends the action at once or starts the chain. Steps chain through PointTo click callbacks,
 * and a disabled learn-button collider or a pause ends the action.
 */
using UnityEngine;

/// <summary>
/// 指引妖灵技能
/// </summary>
public class GuidePetLearnSkill : BaseGuideIconTipAction
{
    private bool _guide;

    public GuidePetLearnSkill()
    {
    }

    public void SetGuide(bool guide)
    {
        _guide = guide;
    }
    protected override void DoExcute()
    {
        AddGuideTip("Prefabs/Guide/PetLearnSKillGuideButton", "OnGuidePetLearnSkill", !_guide);

        if (_guide)
        {
            // This targets the icon that AddGuideTip just created, so it relies on that call
            // having set _guideButtonMessage.
            PointToGameObject.Instance.PointTo(_guideButtonMessage.gameObject, null,
                                           null, null, I18nMessagesManager.gettext("点击给妖灵学习技能"), 0, 0, false, true);
        }      
    }

    private void OnGuidePetLearnSkill()
    {
        if (PlayerModel.Instance.CheckAutoHangUp())
        {
            return;
        }
        Object.DestroyImmediate(_guideButtonMessage.gameObject);
        _guideButtonMessage = null;
        GuideManager.Instance.UpdateGuideIconPosition();
        ProxyMainModule.OpenPetSkill();
        if (_guide)
        {
            // Invoke names GuideLearnButton as a string and runs it 0.1 seconds later, so the
            // learn button is looked up after OpenPetSkill rather than in the same call.
            Invoke("GuideLearnButton", 0.1f);
        }
        else
        {
            Finish();
        }
    }

    private void GuideLearnButton()
    {
        GameObject btnLearn = Utility.GetGameObjectWithNameLink("PetSkillInfo(Clone)", "RightSize/LearnSkill/LearnBtn");
        BoxCollider bc = btnLearn.GetComponent<BoxCollider>();
        // A disabled BoxCollider ends the guide instead of pointing at a button that cannot be
        // pressed.
        if (bc.enabled)
        {
            PointToGameObject.Instance.PointTo(btnLearn, OnLearnClick,
                                           OnGuidePause, null, I18nMessagesManager.gettext("点击学习技能"), 0, 0, false, true);
        }
        else
        {
            Finish();
        }
    }

    private void OnLearnClick()
    {
        GameObject pet = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/ContentLocator/PetSkillInfo(Clone)/PetFaceAndName/PetTextureCellPrefab(Clone)");
        PointToGameObject.Instance.PointTo(pet, OnOtherPetSelect,
                                           OnGuidePause, null, I18nMessagesManager.gettext("选择其它妖灵"), 0, 0, false, true);
    }

    private void OnOtherPetSelect()
    {
        // Targets one specifically named cell in the pet chooser grid; its click leads to the
        // second learn-button check.
        GameObject petSelectPanel = Utility.GetGameObjectWithNameLink("PetChosePanel(Clone)", "Panel/UIGrid/PetTextureCellPrefab_601");
        PointToGameObject.Instance.PointTo(petSelectPanel, OnPetClick,
                                           OnGuidePause, null, I18nMessagesManager.gettext("选择妖灵"), 0, 0, false, true);
    }

    private void OnPetClick()
    {
        GameObject btnLearn = Utility.GetGameObjectWithNameLink("PetSkillInfo(Clone)", "RightSize/LearnSkill/LearnBtn");
        BoxCollider bc = btnLearn.GetComponent<BoxCollider>();
        // Same collider check as GuideLearnButton, now for the newly selected pet.
        if (bc.enabled)
        {
            PointToGameObject.Instance.PointTo(btnLearn, OnLearnAgainClick,
                                           OnGuidePause, null, I18nMessagesManager.gettext("点击学习技能"), 0, 0, false, false);
        }
        else
        {
            Finish();
        }
    }

    private void OnLearnAgainClick()
    {
        GameObject btnClose = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/ClosePanel/CloseButton");
        PointToGameObject.Instance.PointTo(btnClose, OnCloseButtonClick,
                                           OnGuidePause, null, I18nMessagesManager.gettext("关闭技能界面"), 0, 0, false, true);
    }

    private void OnCloseButtonClick()
    {
        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }

    public override void DestroyIt()
    {
        if (_guideButtonMessage != null)
        {
            Object.DestroyImmediate(_guideButtonMessage.gameObject);
            _guideButtonMessage = null;
        }

        // In guided mode the chain calls Finish itself at its end or on a pause, so removing the
        // icon finishes the action only in unguided mode.
        if (!_guide)
            Finish();

        GuideManager.Instance.UpdateGuideIconPosition();
    }
}
