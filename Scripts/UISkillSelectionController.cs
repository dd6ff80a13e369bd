using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// The battle's skill list for the pet being commanded (on the "SkillPanel" object): one button a
/// skill, named after it, shown while a pet is being commanded; the skill picked here is the one the pet uses on the target chosen next.
/// </summary>
public class UISkillSelectionController : MonoBehaviour
{
    /// <summary>The skill buttons in order; a button's UIButtonMessage calls OnSkillButtonClick.</summary>
    public GameObject[] skillButtons;

    private readonly List<Skill> _skills = new List<Skill>();

    public void SetupSkill(List<Skill> skillList)
    {
        _skills.Clear();
        _skills.AddRange(skillList);
        for (int i = 0; i < skillButtons.Length; i++)
        {
            NGUITools.SetActiveSelf(skillButtons[i], i < _skills.Count);
            if (i < _skills.Count)
                skillButtons[i].GetComponentInChildren<UILabel>().text = _skills[i].name;
        }
    }

    public void OnSkillButtonClick(GameObject button)
    {
        ChooseSkill(System.Array.IndexOf(skillButtons, button));
    }

    /// <summary>Picks the index-th skill for the pet being commanded.</summary>
    public void ChooseSkill(int index)
    {
        if (index < 0 || index >= _skills.Count)
            return;
        GameObject controllerObject = GameObject.Find("BattleController");
        if (controllerObject == null)
            return;
        controllerObject.GetComponent<BattleController>().SetChooseSkill(_skills[index].id);
    }

    public void DestroyAll()
    {
        _skills.Clear();
        foreach (GameObject button in skillButtons)
            NGUITools.SetActiveSelf(button, false);
    }
}
