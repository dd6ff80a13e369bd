/*
 * Opens the VIP prefab at a caller-chosen depth, default -10, and closes it by path.
 */
using UnityEngine;

public class ProxyVipModule 
{
	private const string NAME = "Prefabs/Module/VipModule/VipModulePrefab";
	
	public static void Open(int depth=-10)
	{
		ModuleManager.Instance.OpenFunModule(NAME,depth);
	}
	
	public static void Close()
	{
		ModuleManager.Instance.CloseFunModule(NAME);
	}
}
