/*
 * Loads the notice cell prefab once in Awake. Open then adds one cell per notice to the table and
 * repositions the table after each addition.
 */
using UnityEngine;

public class NoticesController : MonoBehaviour
{
	public UITable tableGroup;
	private GameObject prefab;

	void Awake ()
	{
		// If this load fails, prefab stays null and AddNotice logs and skips every notice.
		prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/OperatingActivities/ItemCell/NocticeCell") as GameObject;
	}

	void Start ()
	{
	}
		
	void Update ()
	{
	}

	public void Open(NoticeVOList listVo)
	{
		if (listVo != null && listVo.list != null && listVo.list.Count > 0) {
			for(int i=0;i<listVo.list.Count;i++)
			{
				AddNotice(listVo.list[i]);
			}
		}

	}

	void AddNotice (NoticeVO vo)
	{
		if (prefab == null)
		{
			GameDebuger.Log("prefab == null");
			return;
		}
		GameObject go = NGUITools.AddChild (tableGroup.gameObject, prefab);
		NocticeCell cell = go.GetComponent<NocticeCell>();
		cell.SetData(vo);
		tableGroup.Reposition();
	}


	public void OnClose ()
	{
		ProxyOperatingActivitiesModule.CloseNotice();
	}
}
