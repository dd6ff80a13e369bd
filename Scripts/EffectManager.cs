/*
 * Loads pooled effect prefabs and places them in the scene according to an EffectOption. A single
 * eagerly created instance holds the layer given to Setup, and AddEffectAsync does nothing until
 * Setup has supplied it. The prefab path is chosen from the option's effect type. Once the pool
 * delivers an instance, the callback sets its lifetime, scale, placement and rotation, hands its
 * EffectTime to the caller and plays the effect's sound.
 */
using System;
using UnityEngine;


public class EffectManager
{
    /// <summary>
    /// Created during static initialization, so Instance never returns null and outside code cannot
    /// construct another through the private constructor.
    /// </summary>
    private static readonly EffectManager instance = new EffectManager();
	private GameObject _effectLayer;


    private EffectManager() {}

    public static EffectManager Instance
    {
        get
        {
            return instance;
        }
    }
	public void Setup(GameObject effectLayer)
	{
		_effectLayer = effectLayer;
	}

	public GameObject AddEffect(string effectName, EffectOption option, bool isAutoDestroy = true)
	{
		return null;
	}

	public void AddEffectAsync(string effectName, EffectOption option, Action<EffectTime> effectCallBack = null, 
		bool isAutoDestroy = true)
	{
        if (_effectLayer == null)
        {
			return;
		}
        if (option == null)
        {
	        return;
        }
		
		// Each effect type has its own folder; for a type matching none of the three branches, key
		// stays null and is passed to Spawn as is.
		string key = null;
		if (option.effectType == EffectType.SCENE_EFFECT) {
			key = "ArtResources/Prefabs/Effect/Scene/" + effectName;
		} else if (option.effectType == EffectType.BATTLE_EFFECT) {
			key = "ArtResources/Prefabs/Effect/Skill/" + effectName;
		} else if (option.effectType == EffectType.BATTLE_DUMMY_EFFECT) {
			key = "ArtResources/Prefabs/Effect/Common/" + effectName;
		}
		// The code below runs only when the pool delivers the instance, so AddEffectAsync returns
		// before the effect exists, and the option object is read at that later time.
		ResourcePoolManager.Instance.Spawn(key, delegate(UnityEngine.Object inst) {
			GameObject effectCopy = inst as GameObject;
	        if (effectCopy == null)
	        {
		        GameDebuger.Log("EffectManager Can not find effect that name is " + effectName);
		        return;
			}
			Transform trans = effectCopy.transform;
			trans.position = Vector3.zero;
			trans.rotation = Quaternion.identity;
	        effectCopy.SetActive(true);
	        EffectTime et = effectCopy.GetComponent<EffectTime>();
	        // An added EffectTime gets a 5 second default; an existing one keeps its time unless
	        // delayTime below is positive.
	        if (et == null)
	        {
		        et = effectCopy.AddComponent<EffectTime>();
		        et.time = 5;
	        }
	        // With isAutoDestroy, delayTime 2 sets time to 2 while delayTime 0 keeps the current
	        // time, and the loop count is copied only when isLoop is set; without it, loopCount is
	        // forced to 0.
	        if (isAutoDestroy)
	        {
		        if (option.delayTime > 0)
		        {
			        et.time = option.delayTime;
		        }
		        if (option.isLoop)
		        {
			        et.loopCount = option.loopTime;
		        }
	        }
	        else
	        {
		        et.loopCount = 0;
	        }
	        //特效按设置的倍数放大
	        ParticleScaler pScalerScript = effectCopy.GetComponent<ParticleScaler>();
	        if (pScalerScript == null)
	        {
		        pScalerScript = effectCopy.AddComponent<ParticleScaler>();
	        }
	        pScalerScript.SetscaleMultiple(option.scale);
	        effectCopy.transform.localScale = new Vector3(option.scale, option.scale, option.scale);

	        if (option.effectTarget == EffectTarget.SPECIFIC_POSITION)
	        {
		        trans.position = option.position;
		        if (_effectLayer != null)
		        {
			        effectCopy.transform.parent = _effectLayer.transform;
		        }
	        }
	        else if (option.effectTarget == EffectTarget.SKELETON)
	        {
		        if (option.parentTransform == null)
		        {
			        GameDebuger.Log("ParentTransform is null!! ");
			        // Returning here skips the caller's callback, the sound and the rotation,
			        // leaving the effect active and unparented by this branch.
			        return;
		        }
		        trans.parent = option.parentTransform;
		        trans.position = option.offsetVec;
	        }
	        else
	        {
		        trans.position = new Vector3();
	        }
	        if (effectCallBack != null)
	        {
		        effectCallBack(et);
	        }
			AudioManager.Instance.PlayEffectSound(effectName);
	        // Rotation is applied after the callback runs, so the callback sees the identity
	        // rotation set earlier.
	        trans.eulerAngles = option.rotationVec;
	        
		}, ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
    }
}
