/*
 * On start, spawns the named scene effect from the pool and parents it under mountingPoint; with
 * no mounting point nothing is spawned.
 */
using UnityEngine;

public class FollowEff : MonoBehaviour {
	public GameObject mountingPoint;
	public string effectName;

	void Start(){
		if (null == mountingPoint) {
			return;
		}
		ResourcePoolManager.Instance.Spawn ("ArtResources/Prefabs/Effect/Scene/" + effectName, delegate(UnityEngine.Object inst) {
			GameObject effect = inst as GameObject;		
			if (null == effect) {
				return;
			}
			Utility.AddPoolChild (mountingPoint, effect);	

		},ResourcePoolManager.PoolType.DONT_DESTROY);
	}

}
