/*
 * Walks the player to pet mixing through a chain of pointers: the head icon, then the Dongfu tab
 * if its container is not open, then the lldt_button, the two pet slots, a mix result cell, a
 * skill cell and finally the mix button. Each step passes the next step's method to PointTo as its
 * click callback, and every pointer's pause callback ends the action through Finish. The two slot
 * steps pass no click callback, so the flow moves on from them only when KeepGuide is called and
 * reads the PetMixController slots. NeedReExcute stays set until the head pointer is clicked.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
/// 点击指引妖灵合成
/// </summary>
public class GuideOpenPetMix : BaseGuideAction
{
	public GuideOpenPetMix()
	{
	}

    protected override void DoExcute()
    {
        // Set before the first pointer is shown, so an interruption at this step marks the guide
        // to run again; onHeadClickFinish clears it.
        NeedReExcute = true;

        GameObject pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		// Only this first pointer uses the 50/-50 offsets and the true flag; every later step
		// passes zero offsets and false.
		PointToGameObject.Instance.PointTo(pointGO, onHeadClickFinish, OnGuidePause, null, I18nMessagesManager.gettext("【妖灵合成】功能开启！"), 50f, -50f, true, false);
    }

    private void onHeadClickFinish()
    {
        NeedReExcute = false;

        // GameObject.Find returns only active objects, so an open Dongfu container skips the tab
        // pointer and goes straight to the lldt_button step.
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

    public void KeepGuide()
    {
        // Resumes at the first empty slot. For example, PositivePet set and NegativePet null
        // points at the negative slot, and both set points at the result cell.
        PetMixController petMix = Utility.GetGameObjectWithNameLink("PetMixPrefab(Clone)", "WindowObject").GetComponent<PetMixController>();
        if (petMix.PositivePet == null)
        {
            OnYangPetClick();
        }
        else if (petMix.NegativePet == null)
        {
            OnYinPetClick();
        }
        else
        {
            OnChooseMixPet();
        }
    }

    private void OnDongfuClick()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/ContentLocator/DongfuContainer(Clone)/lldt_button");

        PointToGameObject.Instance.PointTo(go, OnYangPetClick,
                                           OnGuidePause, null, I18nMessagesManager.gettext("点击进入玲珑洞天"), 0, 0, false, false);
    }

    private void OnYangPetClick()
    {
        GameObject pointGO = Utility.GetGameObjectWithNameLink("PetMixPrefab(Clone)", "PanelContainer/PetMixContentPane/bgGroup/PositiveSpriteBg");

        PointToGameObject.Instance.PointTo(pointGO, null,
                                           OnGuidePause, null, I18nMessagesManager.gettext("选择阳属性或混元属性妖灵"), 0, 0, false, false);
    }

    private void OnYinPetClick()
    {
        GameObject pointGO = Utility.GetGameObjectWithNameLink("PetMixPrefab(Clone)", "PanelContainer/PetMixContentPane/bgGroup/NegativeSpriteBg");

        PointToGameObject.Instance.PointTo(pointGO, null,
                                           OnGuidePause, null, I18nMessagesManager.gettext("选择阴属性或混元属性妖灵"), 0, 0, false, false);
    }

    private void OnChooseMixPet()
    {
        // Targets the first cloned result cell under NewPetsGroup; clicking it leads on to the
        // skill-cell step.
        GameObject go = Utility.GetGameObjectWithNameLink("PetMixPrefab(Clone)", "PanelContainer/PetMixContentPane/PetPanel/NewPetsGroup/PetMixResultCell(Clone)/PetTextureCellPrefab(Clone)");
        
        PointToGameObject.Instance.PointTo(go, OnChooseMixSkill,
                                           OnGuidePause, null, I18nMessagesManager.gettext("选择合成想要的妖灵"), 0, 0, false, false);
    }

    private void OnChooseMixSkill()
    {
        GameObject pointGO = Utility.GetGameObjectWithNameLink("PetMixPrefab(Clone)", "PanelContainer/PetMixContentPane/SkillsGroup/UIGrid/SkillCell(Clone)");

        PointToGameObject.Instance.PointTo(pointGO, OnMixClick,
                                           OnGuidePause, null, I18nMessagesManager.gettext("选择3个技能系"), 0, 0, false, false);
    }

    private void OnMixClick()
    {
        GameObject pointGO = Utility.GetGameObjectWithNameLink("PetMixPrefab(Clone)", "PanelContainer/PetMixContentPane/PetPanel/MixButton");

        // This last pointer has no click callback and empty text, and Finish runs right after it
        // is shown, so the action completes without waiting for the press.
        PointToGameObject.Instance.PointTo(pointGO, null,
                                           OnGuidePause, null, string.Empty, 0, 0, false, false);

        Finish();
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
