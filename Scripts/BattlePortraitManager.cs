/*
 * Keeps the portrait buttons for a battle. FreshPortraits removes the old ones and creates one per
 * health-bar entry, placed next to that bar. The other public methods find buttons by monster id
 * or controller and forward the call to them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattlePortraitManager
{
    List<BattlePortraitButton> portraitButtonList = new List<BattlePortraitButton>();

    private void AddPortrait(GameObject parent, Vector3 position, MonsterController mc, BattleController bc)
    {
        // If the prefab cannot be spawned, no portrait is added for this monster.
        GameObject goody = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/BaseUI/BattlePortraitButton") as GameObject;
        if (goody == null)
            return;
        GameObject portraitObject = NGUITools.AddChild(parent, goody);
        // The object name uses petId, while the lookups below match on monsterData.id.
        portraitObject.name = "BattlePortraitButton-" + mc.monsterData.petId;
        portraitObject.transform.localPosition = position;
        portraitObject.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
        BattlePortraitButton battlePortraitButton = portraitObject.GetComponent<BattlePortraitButton>();
        if (battlePortraitButton == null)
            return;
        battlePortraitButton.SetData(mc,bc);
        portraitButtonList.Add(battlePortraitButton);
    }

    private void ClearPortraits()
    {
        if (portraitButtonList == null || portraitButtonList.Count <= 0)
            return;
        foreach (BattlePortraitButton button in portraitButtonList)
        {
            button.DestroyMe();
        }
        // The list is emptied after every button has been destroyed, so it never keeps references
        // to destroyed objects.
        portraitButtonList.Clear();
    }

    public void FreshPortraits(Dictionary<MonsterController, GameObject> healthBarsDictionary, BattleController bc)
    {
        // Old portraits are cleared first so that repeated calls never stack duplicates.
        ClearPortraits();

        foreach (MonsterController monsterController in healthBarsDictionary.Keys)
        {
            GameObject HealthBar;
            healthBarsDictionary.TryGetValue(monsterController, out HealthBar);
 
            if (HealthBar == null)
                continue;
            Vector3 position = HealthBar.transform.localPosition;
            // The portrait sits 86 units left of its health bar, in the bar's parent space; a bar
            // at x = 200 puts the portrait at x = 114.
            position.x = position.x + (-86);
            AddPortrait(HealthBar.transform.parent.gameObject, position, monsterController, bc);
        }
    }

    public void ShowAllGuide(bool guide)
    {
        if (portraitButtonList == null || portraitButtonList.Count <= 0)
            return;
        foreach (BattlePortraitButton button in portraitButtonList)
        {
            button.ShowGuide(guide);
        }
    }

    public void ShowGuide(string id, bool guide)
    {
        if (portraitButtonList == null || portraitButtonList.Count <= 0)
            return;
        foreach (BattlePortraitButton button in portraitButtonList)
        {
            // Every button whose monster id matches is changed, so duplicates are all affected.
            if (button.monsterController.monsterData.id == id)
                button.ShowGuide(guide);
        }
    }

    public void ShowFocus(string id)
    {
        if (portraitButtonList == null || portraitButtonList.Count <= 0)
            return;
        foreach (BattlePortraitButton button in portraitButtonList)
        {
            // Matching buttons get focus and every other button loses it, which keeps focus on one
            // monster.
            if (button.monsterController.monsterData.id == id)
                button.ShowFocus(true);
            else
                button.ShowFocus(false);
        }
    }

    public void HideFocus()
    {
        if (portraitButtonList == null || portraitButtonList.Count <= 0)
            return;

        foreach (BattlePortraitButton button in portraitButtonList)
        {
            button.ShowFocus(false);
        }
    }

    public void UpdatePortraitState(MonsterController mc)
    {
        foreach (BattlePortraitButton button in portraitButtonList)
        {
            // Buttons are matched by controller reference, not by id.
            if (button.monsterController == mc)
                button.UpdateState();
        }
    }
}
