/*
 * Marks its game object in Awake so it survives scene loads.
 */
using UnityEngine;

public class DontDestroyObject : MonoBehaviour {

	void Awake()
	{
		GameObject.DontDestroyOnLoad(gameObject);
	}
}
