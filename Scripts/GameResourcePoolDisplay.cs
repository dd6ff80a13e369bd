/*
 * Draws a red debug overlay that shows the three resource pool types side by side. Each pool has a
 * toggle that reveals its spawned-object report in a 200-pixel text area.
 */
using UnityEngine;

public class GameResourcePoolDisplay : MonoBehaviour
{
	private bool[] showFlag;
	
	private GUIStyle style;
		
	void Start()
	{
		style = new GUIStyle();
		style.normal.textColor = Color.red;
		style.fontSize = 13;
		// The three flags are indexed by PoolType cast to int, so each pool type drawn in OnGUI
		// must have a value from 0 to 2.
		showFlag = new bool[3];
	}
	
	void Update()
	{
		
	}
	
	void OnGUI()
	{
		GUI.color = Color.red;
		GUILayout.BeginHorizontal();
		DisplayReourcePool(ResourcePoolManager.PoolType.DONT_DESTROY);
		DisplayReourcePool(ResourcePoolManager.PoolType.DESTROY_NO_REFERENCE);
		
		DisplayReourcePool(ResourcePoolManager.PoolType.DESTROY_CHANGE_SCENE);
		GUILayout.EndHorizontal();
		GUI.color = Color.white;
	}
	
	private void DisplayReourcePool(ResourcePoolManager.PoolType poolType)
	{
		// The report is fetched on every GUI pass, even while the toggle hides it.
		string info = ResourcePoolManager.Instance.GetSpawnedSituation(poolType);
		
		GUILayout.BeginVertical();
		
		GUILayout.Label(poolType.ToString());
		
		showFlag[(int)poolType] = GUILayout.Toggle(showFlag[(int)poolType], I18nMessagesManager.gettext("显示"));
		
		if (showFlag[(int)poolType])
		{
			GUILayout.TextArea(info, GUILayout.Width(200));
		}
		
		GUILayout.EndVertical();
		
		GUILayout.Space(100);
	}
}
