using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.services;

/// <summary>
/// The skill learning window: the current pet studies the skill of the chosen skill book. Once the
/// server accepts, the pet screen that opened the window is told to refresh its skills and the
/// window closes.
/// </summary>
public class UnderstandSkillControl : MonoBehaviour
{
    public delegate void UpdatePetSkillPanel();

    private UpdatePetSkillPanel _updatePetSkillPanel;
    private int _selectItemId;

    public void SetCallBack(UpdatePetSkillPanel updatePetSkillPanel)
    {
        _updatePetSkillPanel = updatePetSkillPanel;
    }

    /// <summary>Set by the skill book list when one is chosen.</summary>
    public void SelectSkillBook(int itemId)
    {
        _selectItemId = itemId;
    }

    void OnStudyClick()
    {
        if (_selectItemId == 0)
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("请选择技能书"));
            return;
        }
        GeneralRequest request = PetService.studySkill(PetCageModel.Instance.CurrPet.id, _selectItemId);
        ServiceRequestAction.requestServer(request, I18nMessagesManager.gettext("领悟技能"), OnStudySuccess, OnStudyError);
    }

    void OnStudySuccess(GeneralResponse response)
    {
        TipManager.AddGreenTip(I18nMessagesManager.gettext("领悟成功"));
        _selectItemId = 0;
        if (_updatePetSkillPanel != null)
        {
            _updatePetSkillPanel();
        }
        ProxyUnderstandSkillModule.Close();
    }

    void OnStudyError(ErrorResponse e)
    {
        TipManager.AddRedTip(e.message);
    }

    void OnCloseClick()
    {
        ProxyUnderstandSkillModule.Close();
    }
}
