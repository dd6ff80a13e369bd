/*
 * Points the player to equipment strengthening. It points at the head icon, then at the Intensify
 * tab unless the tab's sprite check passes, then at a fixed equipment row, then at the commit
 * button. petDto holds the first lineup pet so the equipment step can check that the pet has any
 * equipment. A missing tab, an empty equipment list or a missing row ends the action through
 * Finish, and the pause callback does the same.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;
using UnityEngine;

/// <summary>
/// 点击引导强化功能开启
/// </summary>
public class GuideOpenRefine : BaseGuideAction
{
    private PetDto petDto;

    public GuideOpenRefine()
	{
	}

    protected override void DoExcute()
    {
        NeedReExcute = true;

        GameObject pointGO = Utility.GetGameObjectWithNameLink("MainUIObject", "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		PointToGameObject.Instance.PointTo(pointGO, onHeadClickFinish,
		                                   OnGuidePause, null, I18nMessagesManager.gettext("【装备强化】功能已开启"), 50f, -50f, true, false);
    }

    private void onHeadClickFinish()
    {
        NeedReExcute = false;

        GameObject propPanel = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
                                                                 "TabViewContainer/TabBarGroup/TabBar/Intensify(Clone)");
        if (propPanel != null)
        {
            // GetComponentInChildren checks the tab object before its children. When that sprite's
            // red channel is exactly 1, the tab pointer is skipped and the flow goes straight to
            // the equipment step. Any other value points at the tab first.
            if (propPanel.transform.GetComponentInChildren<UISprite>().color.r == 1)
            {
                OnIntensifyClick();
            }
            else
            {
                PointToGameObject.Instance.PointTo(propPanel, OnIntensifyClick,
                                                   OnGuidePause, null, I18nMessagesManager.gettext("点击强化菜单栏"), 0, 0, false, false);
            }
        }
        else
        {
            // Without the Intensify tab there is nothing to point at, so the action ends here
            // instead of stalling.
            Finish();
        }
    }

    private void OnIntensifyClick()
    {
        // Takes the first lineup pet; an empty first lineup throws here. This method stores
        // the pet and then moves on to the equipment step.
        List<LineupPetDto> lineups = PlayerModel.Instance.GetPlayer().lineupDto.first;
        petDto = lineups[0].petDto;
        ClickPetEquipment();
    }

    private void ClickPetEquipment()
    {
        // A pet with no equipment has nothing to select, so no pointer is shown and the guide ends.
        if (petDto.equipmentDtos.Count == 0)
        {
            Finish();
            return;
        }
        // The row is found by its fixed child name in the equipment table; the equipment count
        // check above runs before this lookup.
        GameObject go = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)",
                                                              "TabViewContainer/ContentLocator/IntensifyContainer(Clone)/EquipPanel/CheckboxGroup/DraggablePanel/Table/0000000001");
            
        if (go != null)
        {
            // The last flag is true here and in the commit step, and false in the earlier
            // pointers.
            PointToGameObject.Instance.PointTo(go, ClickCommitBtn,
                                               OnGuidePause, null, I18nMessagesManager.gettext("选中一件装备"), 0, 0, false, true);
        }
        else
        {
            Finish();
        }
    }

    private void ClickCommitBtn()
    {
        GameObject go = Utility.GetGameObjectWithNameLink("NewMainModulePrefab(Clone)", "TabViewContainer/ContentLocator/IntensifyContainer(Clone)/REquipInfoPanel/EquipInfoParent/CommitButton");
        // The commit pointer has no click callback, so after this step the action ends only
        // through OnGuidePause.
        if ( go != null)
        {
            PointToGameObject.Instance.PointTo(go, null,
                                               OnGuidePause, null, I18nMessagesManager.gettext("进入强化界面"), 0, 0, false, true);
        }
    }

    private void OnGuidePause()
    {
        Finish();
    }
}
