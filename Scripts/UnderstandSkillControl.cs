using UnityEngine;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.services;

/// <summary>
/// The skill learning window: the bag's skill books (Props with logicId 23) are listed, and the
/// current pet studies the skill series of the chosen one. Once the server accepts, the pet's skills
/// take what it learned and forgot, the pet screen that opened the window is told to refresh its
/// skills and the window closes.
/// </summary>
public class UnderstandSkillControl : MonoBehaviour
{
    public delegate void UpdatePetSkillPanel();

    public UIGrid bookGrid;
    public UILabel bookInfoLabel;

    private UpdatePetSkillPanel _updatePetSkillPanel;
    private int _selectItemId;

    void Start()
    {
        GameObject itemPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabPacketContent/ItemCellPrefab") as GameObject;
        bool hasBook = false;
        foreach (PackItemDto dto in PacketModel.Instance.getData())
        {
            if (dto.item is Props && (dto.item as Props).logicId == 23)
            {
                NGUITools.AddChild(bookGrid.gameObject, itemPrefab).GetComponent<ItemCell>().setData(dto, OnBookClick);
                hasBook = true;
            }
        }
        bookGrid.repositionNow = true;
        if (!hasBook)
        {
            bookInfoLabel.text = I18nMessagesManager.gettext("您目前没有技能书");
        }
    }

    void OnBookClick(PackItemDto dto)
    {
        SelectSkillBook(dto.itemId);
        ItemTipManager.Instance.showItem(dto, bookInfoLabel, null, true);
    }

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
        StudySkillBackDto back = response as StudySkillBackDto;
        PetDto pet = back != null ? PetCageModel.Instance.GetPetDto(back.petId) : null;
        if (pet != null && back.delSkill != null)
        {
            pet.petSkillDto.skillSeriesDtos.RemoveAll(s => back.delSkill.Contains(s.skillSeriesId));
        }
        if (pet != null && back.studySkills != null)
        {
            pet.petSkillDto.skillSeriesDtos.AddRange(back.studySkills);
        }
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
