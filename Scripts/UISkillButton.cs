using UnityEngine;

/// <summary>
/// Marks a skill button of the skill dial (Prefabs/SkillAndAI/SkillButton): UISelectSkillPanel
/// places and shows or hides the objects that carry it as the dial turns.
/// </summary>
public class UISkillButton : MonoBehaviour
{
}
