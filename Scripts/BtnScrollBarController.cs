/*
 * Keeps a horizontal scrolling row of function buttons, where the button centred in the panel is
 * the selected one. Init must run first: it stores the selection callback and finds the draggable
 * panel, the grid holding the buttons and the centring component inside btnPanel. AddBtn spawns a
 * button into that grid and re-centres. When centring finishes, OnDragFinished highlights the
 * centred button, dims the others and passes its type to the callback. The arrow handlers shift
 * the panel by one button width and let re-centring choose the new selection.
 */
using UnityEngine;
using System.Collections.Generic;

public class BtnScrollBarController : MonoBehaviour {
	
	public delegate void CallbackDelegate(string funName);
	
	private CallbackDelegate _onSelectCallback;
	
	public UIPanel btnPanel;
	private GameObject _btnContainer;
	private UIDraggablePanel _dragPanel;
	private UICenterOnChild _uiCenter;
	
	private List<GameObject> _btnList = new List<GameObject>();
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void Init(CallbackDelegate onSelectCallBack)
	{
		_onSelectCallback = onSelectCallBack;
		
		_dragPanel = btnPanel.gameObject.GetComponent<UIDraggablePanel>();
		Transform panelTran = btnPanel.transform;
		_btnContainer = panelTran.GetComponentInChildren<UIGrid>().gameObject;
		_uiCenter = panelTran.GetComponentInChildren<UICenterOnChild>();
		_uiCenter.onFinished = OnDragFinished;
	}
	
	public void AddBtn(string type)
	{
		GameObject prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/BtnFunItem") as GameObject;
		
		if(prefab == null)
		{
			GameDebuger.Log("prefab == null");
			return;
		}
		
		GameObject btnRes = NGUITools.AddChild(_btnContainer, prefab);

		UIFunObject funItem = btnRes.GetComponent<UIFunObject>();
		funItem.setSelect(false);
		funItem.Init(type);
		
		//下面是常规处理
		_btnList.Add(btnRes);
		// New buttons start deselected, and re-centring then marks whichever button is nearest the
		// centre as selected.
		_uiCenter.Recenter();
	}
	
	private void OnDragFinished()
	{
		GameObject go = _uiCenter.centeredObject;
		UIFunObject funObj = go.GetComponent<UIFunObject>();
		funObj.setSelect(true);
		
		// Every button other than the centred one is deselected.
		for(int i = 0; i < _btnList.Count; i++)
		{
			if(_btnList[i] != go)
			{
				UIFunObject funObj1 = _btnList[i].GetComponent<UIFunObject>();
				funObj1.setSelect(false);
			}
		}
		_onSelectCallback(funObj.getType());
	}
	
	public void onLeftBtn()
	{
		Vector3 vec = new Vector3(230, 0f, 0f);  //显示两个的时候width=230
		_dragPanel.MoveRelative(vec);
		_uiCenter.Recenter();
	}
	
	public void onRightBtn()
	{
		Vector3 vec = new Vector3(-230, 0f, 0f); //显示两个的时候width=230
		_dragPanel.MoveRelative(vec);
		_uiCenter.Recenter();
	}
}
