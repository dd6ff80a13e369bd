using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// The battle's skill list for the pet being commanded (on the "SkillPanel" object): the skill
/// picked here is the one the pet uses on the target chosen next.
/// </summary>
public class UISkillSelectionController : MonoBehaviour
{
    private readonly List<Skill> _skills = new List<Skill>();

    public void SetupSkill(List<Skill> skillList)
    {
        _skills.Clear();
        _skills.AddRange(skillList);
        NGUITools.SetActiveSelf(gameObject, true);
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
        NGUITools.SetActiveSelf(gameObject, false);
    }
}
