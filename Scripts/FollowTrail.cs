/*
 * Attaches pooled trail effects to this object and releases them again. When the effects list has
 * entries, each non-empty entry is parsed as mountPoint:effect:scale and spawned under the named
 * child. Otherwise the single effectName is spawned under mountingPoint. Each spawned instance is
 * recorded in effectGOList, which Dispose walks to return them to the scene-change pool before
 * emptying the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FollowTrail : MonoBehaviour {

	public GameObject mountingPoint;
	
	public string effectName; 

	public List<string> effects;

	private List <GameObject> effectGOList;

	void Start(){
		effectGOList = new List <GameObject> ();
		if (null != effects && effects.Count > 0) {
			foreach (string trail in effects) {
				if (string.IsNullOrEmpty (trail)) {
					continue;
				}
				AddTrail (trail);
			}

		} else {
			if (string.IsNullOrEmpty (effectName)) {
				return;
			}
			if (null == mountingPoint) {
				return;
			}

			ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_trail/"+effectName, delegate(UnityEngine.Object inst) {
				GameObject trail = inst as GameObject;				
								
				Utility.AddPoolChild(mountingPoint,trail);
				effectGOList.Add (trail);
			},ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
			
		}
	}
	/// <summary>
	/// Does nothing if Start has not yet created the list, and despawns with the same pool type
	/// that Spawn used.
	/// </summary>
	public void Dispose() {
		if (null != effectGOList) {
			for (int i = 0; i < effectGOList.Count; i ++) {
				ResourcePoolManager.Instance.Despawn (effectGOList[i],ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);	
			}
			effectGOList.Clear ();
		}
	}
	private void AddTrail (string trail) {
		// For example "hand:glow:2" gives mount child hand, effect glow and scale 2; any other
		// count of colon-separated parts is logged and skipped.
		string[] args = trail.Split (':');
		if (args.Length != 3) {
			GameDebuger.Log ("AddTrail Format Error trail="+trail);
			return ;
		}
		string mountPointName = args [0];
		string effectName = args[1];
		string scale = args[2];

		Transform mountTransform = Utility.GetChildTransform (gameObject.transform, mountPointName);
		if (null == mountTransform) {
			return;
		}

		ResourcePoolManager.Instance.Spawn("ArtResources/Prefabs/Effect/Common/Eff_trail/"+effectName, delegate(UnityEngine.Object inst) {
			GameObject trailPrefab = inst as GameObject;
			if (null == trailPrefab) {
				return;
			}
			Utility.ResetPetMountRotation(this.gameObject, mountTransform);
			GameObject trailGO = Utility.AddPoolChild(mountTransform.gameObject,trailPrefab);
			effectGOList.Add (trailGO);

			// The scale text is parsed only once the effect arrives, and the multiplier goes to a
			// ParticleScaler, which is added if the instance lacks one.
			float s = float.Parse(scale);
			ParticleScaler parScaler = trailGO.GetComponent<ParticleScaler> () ;
			if (null == parScaler) {
				parScaler = trailGO.AddComponent<ParticleScaler>();
			}
			parScaler.SetscaleMultiple(s);
		},ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
	}
}
