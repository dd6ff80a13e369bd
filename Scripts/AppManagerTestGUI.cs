/*
 * Draws two immediate-mode buttons that activate obj, one through NGUITools.SetActive and one
 * through GameObject.SetActive.
 */
using UnityEngine;


public class AppManagerTestGUI : MonoBehaviour
{
	
	public GameObject obj;



	void OnGUI()
	{
		if (GUILayout.Button("Activate ")) {
		NGUITools.SetActive (obj, true);
	}

		if (GUILayout.Button("Activate unity")) {
			obj.SetActive (true);
		}
	}
}
