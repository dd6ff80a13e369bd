/*
 * Builds a bar of tab buttons from a prefab loaded in Awake, and reports the selected tab's
 * function name to a callback. Init must run before AddTab, because it creates the button list and
 * stores the callback. SetSelectTab marks only the given button as selected and passes its name
 * on, or passes an empty string for null. Other methods find a tab by name, re-lay out the grid or
 * destroy every tab.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITabBar : MonoBehaviour {
	
	public delegate void CallbackDelegate(string funName);
	
	private CallbackDelegate _onSelectCallback;
	
	private List<UITabButton> _tabBtnList;
	
	GameObject prefab;

	void Awake()
	{
		prefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabButton") as GameObject;
	}
	
	public void Init(CallbackDelegate onSelectCallBack)
	{
		_tabBtnList = new List<UITabButton>();
		
		_onSelectCallback = onSelectCallBack;
	}
	
	public UITabButton AddTab(string name, string type) 
	{
		if(prefab == null)
		{
			GameDebuger.Log("prefab == null");
			return null;
		}
		GameObject btnRes = NGUITools.AddChild(gameObject, prefab);
		
		//检查后续是否需要重命名
		int i = this.gameObject.transform.childCount;
		// The count includes the new child, so the third tab of type pet is named 3TabButton_pet.
		btnRes.name = i.ToString() + "TabButton_" + type;
		
		UITabButton tabBtn = btnRes.GetComponent<UITabButton>();
		tabBtn.Init(name, this, type);
		_tabBtnList.Add(tabBtn);
		
		return tabBtn;
	}

	/// <summary>
	/// 只用于从主界面(player_information) 打开 坐骑界面时调用
	/// </summary>
	public void showMountTabFromPlayerInfoTab() 
	{
		string mountFunName = "Tab_Player_Mount";
		foreach(UITabButton tabBtn in _tabBtnList)
		{
			if(mountFunName.Equals(tabBtn.getFunName()))
			{
				SetSelectTab(tabBtn);
			}
		}
	}

	public UITabButton GetDefaultTabButton(string type = null)
	{
		// With no type this returns the first tab; otherwise it returns the first tab whose name
		// matches, or null.
		if(string.IsNullOrEmpty(type) && _tabBtnList.Count > 0)
		{
			return _tabBtnList[0];
		}
		else
		{
			UITabButton defaultBtn = null;
			for(int i=0;i<_tabBtnList.Count; i++)
			{
				if(type.Equals(_tabBtnList[i].getFunName()))
				{
					defaultBtn = _tabBtnList[i];
					break;
				}
			}
			return defaultBtn;
		}
	}
	
	public void Reposition()
	{
		gameObject.GetComponent<UIGrid>().Reposition();
	}
	
	public void SetSelectTab(UITabButton selectBtn)
	{
		if(selectBtn != null)
		{
			foreach(UITabButton tabBtn in _tabBtnList)
			{
				tabBtn.setSelect(selectBtn == tabBtn);
				if(selectBtn == tabBtn)
				{
					_onSelectCallback(selectBtn.getFunName());
				}
			}
		}
		else
		{
			_onSelectCallback(string.Empty);
		}
	}
	
	public void removeAllTab()
	{
		foreach(UITabButton tabBtn in _tabBtnList)
		{
			NGUITools.Destroy(tabBtn.gameObject);
		}
		_tabBtnList.Clear();
	}
	
	public void destroy()
	{
	}
}
