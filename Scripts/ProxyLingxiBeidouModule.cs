/*
 * Opens the main growth-hole screen only when the function is permitted and auto hang-up does not
 * block it, hiding the main UI; Close restores it.
 */
using UnityEngine;
using com.obrevel.xy.modules.pet.dto;

public class ProxyLingxiBeidouModule
{
	private const string NAME = "Prefabs/Module/LingxiBeidouPrefab/LingxiBeidouContainer";

	public static void Open()
	{
		if(!FunctionPermissionConst.lingXiBeiDou(true))
			return;
		if(PlayerModel.Instance.CheckAutoHangUp()) 	// 挂机时跳出提示
			return;	
		UIManager.Instance.HideMainUI();
		ProxyMainModule.Hide();
		ModuleManager.Instance.OpenFunModule(NAME, -10);
	}

	public static void Close()
	{
		ProxyMainModule.resume();
		ModuleManager.Instance.CloseFunModule(NAME);
		UIManager.Instance.ShowMainUI();
	}
}
