using UnityEngine;

/// <summary>
/// Sits on the hero in the world: after a level-up (NeedEffect set by the experience notifies) it
/// plays the level-up effect on him once he is back in the world (not in a battle or a story).
/// </summary>
public class PlayerUpgradeEffect : MonoBehaviour
{
    const string EffectName = "Eff_game/Eff_game_PlayerUpgrade";
    const float EffectSeconds = 3f;

    public static bool NeedEffect = false;

    void Update()
    {
        if (!NeedEffect || UIManager.Instance.UIMode != UIManager.UI_MODES.WORLD)
            return;
        NeedEffect = false;
        EffectOption option = new EffectOption(transform);
        option.effectType = EffectType.BATTLE_DUMMY_EFFECT;
        option.offsetVec = transform.position;
        option.delayTime = EffectSeconds;
        EffectManager.Instance.AddEffectAsync(EffectName, option);
    }
}
