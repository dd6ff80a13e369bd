/*
 * Plays effects in one shared effect module. Each play method opens the module through OpenModule
 * and hands the effect name, destroy callback and options to PlayEffectController. The static
 * module field keeps the last instance so Hide can reach it, and Close removes the module and
 * clears that field.
 */
using UnityEngine;
public class ProxyPlayEffectModule:MonoBehaviour
{

    private const string NAME = "Prefabs/Module/PlayEffect/PlayEffectPrefab";
    
    private static GameObject module;

    public static void PlayEff(string effName, EffectTime.OnEffectDestroyDelegate OnEffectDestroy, bool hasBg = true)
    {
        module = ModuleManager.Instance.OpenModule(NAME, -30);
        module.GetComponentInChildren<PlayEffectController>().PlayEff(effName, OnEffectDestroy, hasBg);
    }

    public static void PlayEff(string effName, EffectTime.OnEffectDestroyDelegate OnEffectDestroy, GameObject parent, bool hasBg = true, float effTime = 1, float scaleXY = 1.0f)
    {
        module = ModuleManager.Instance.OpenModule(NAME, -30);
        // The controller takes effTime before parent, which is a different order from this
        // method's parameter list.
        module.GetComponentInChildren<PlayEffectController>().PlayEff(effName, OnEffectDestroy, effTime, parent, hasBg, scaleXY);
    }

    public static void PlayEff(string effName, EffectTime.OnEffectDestroyDelegate OnEffectDestroy, float effTime, bool hasBg = true)
    {
        module = ModuleManager.Instance.OpenModule(NAME, -30);
        module.GetComponentInChildren<PlayEffectController>().PlayEff(effName, OnEffectDestroy, effTime, hasBg);
    }
    
    public static void PlayAndMoveEff(string effName, EffectTime.OnEffectDestroyDelegate OnEffectDestroy, Vector3 begin, Vector3 end)
    {
        module = ModuleManager.Instance.OpenModule(NAME, -30);
        module.GetComponentInChildren<PlayEffectController>().PlayAndMoveEff(effName, OnEffectDestroy, begin, end);

    }

    public static void PlayRandomPathEff(string effName, EffectTime.OnEffectDestroyDelegate OnEffectDestroy, Vector3 begin, Vector3 end,
        float effTime = 2f, float delayTime = 1f, int pCount = 1, float pointDeviation = 0.5f)
    {
        // The defaults (effTime 2, delayTime 1, pCount 1, pointDeviation 0.5) are forwarded
        // unchanged.
        module = ModuleManager.Instance.OpenModule(NAME, -30);
        module.GetComponentInChildren<PlayEffectController>().PlayRandomPathEff(effName, OnEffectDestroy, begin, end, effTime, delayTime, pCount, pointDeviation);
    }


    public static void Hide()
    {
        // Does nothing before the first play or after Close, because module is null then.
        if (module != null)
        {
            module.GetComponentInChildren<PlayEffectController>().Hide();
        }
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseModule(NAME);
        module = null;
    }
}
