/*
 * Deactivates its GameObject at start in release builds.
 */
using UnityEngine;

public class GameTestObject : MonoBehaviour {
	
	void Start()
	{
		if(Version.Release)
		{
			gameObject.SetActive(false);
		}
	}
}
