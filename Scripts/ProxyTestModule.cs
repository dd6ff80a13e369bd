/*
 * Opens the test prefab and passes a label or pet id to its TestWinController; Open returns the
 * module so the other openers can reach that controller.
 */
using UnityEngine;

public class ProxyTestModule 
{

	private const string NAME = "Prefabs/Module/TestModule/TestModulePrefab";
	
	public static GameObject Open()
	{
		return ModuleManager.Instance.OpenFunModule(NAME,-10);
	}
	
	public static void OpenWithInfo(string info)	//带参数打开
	{
		GameObject go = Open();
		go.GetComponentInChildren<TestWinController>().setInitLabel(info);
	}

	/// <summary>
	/// 打开宠物成长面板
	/// </summary>
	public static void OpenPetUpdate(string petId)
	{
		GameObject go = Open();
		go.GetComponentInChildren<TestWinController>().OpenPetUpdate(petId);
	}

	/// <summary>
	/// 打开宠物时空乱流
	/// </summary>
	public static void OpenPetIntimate(string petId)
	{
		GameObject go = Open();
		go.GetComponentInChildren<TestWinController>().OpenPetIntimate(petId);
	}
	
	public static void Close()
	{
		// Hides the module through HideFunModule instead of closing it.
		ModuleManager.Instance.HideFunModule(NAME);
	}
}
