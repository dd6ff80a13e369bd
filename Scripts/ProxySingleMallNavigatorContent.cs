/*
 * Opens and closes the mall panel, hiding the main UI while it is shown.
 */
using UnityEngine;
using com.obrevel.xy.services;


public class ProxySingleMallNavigatorContent
{
	private const string NAME = "Prefabs/Module/MainView/TabView/TabMallContent/SingleMallNavigatorPanel";

	public static void Open()
	{
		// When this permission check fails, nothing is cleared, hidden or opened.
		if(FunctionPermissionConst.mall())
		{
			ShopModel.Instance.ClearMallData();
			UIManager.Instance.HideMainUI();
			GameObject go =ModuleManager.Instance.OpenFunModule(NAME,-10);
			
			go.GetComponent<SingleMallNavigatorContent>().InitMainView();
		}
	}

	public static void Close()
	{
		ModuleManager.Instance.CloseFunModule(NAME);
		UIManager.Instance.ShowMainUI();
	}
	
	/// <summary>
	/// 用来引导关闭的走ModuleManager的关闭接口
	/// </summary>
	public static void CloseModule()
	{
		// Uses CloseModule rather than CloseFunModule, but restores the main UI the same way.
		ModuleManager.Instance.CloseModule(NAME);
		UIManager.Instance.ShowMainUI();
	}
}
