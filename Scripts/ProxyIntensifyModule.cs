/*
 * Static entry points for the intensify dialog. Open loads it at depth -40, hides the joystick,
 * and hands the dialog its pet id, item, equipment and update callback; the dialog checks the item
 * in ViewWillAppear and passes this state on to its tab panels. Close unloads it by the same path
 * and shows the joystick again.
 */
using UnityEngine;

/// <summary>
/// 强化器模块代理
/// </summary>
public class ProxyIntensifyModule  
{
	private const string NAME = "Prefabs/Module/MainView/TabView/TabIntensifyContent/IntensifyDialogContainer";

    /// <summary>
    /// 打开场景
    /// </summary>
    public static GameObject Open(string petId_, object extraObject_, object extraObjectForEquip_, IntensifyDialogController.OnIntensifyEquipmentUpdate updateCallBack)
	{
        var gameObject = ModuleManager.Instance.OpenModule(NAME,-40);
        UIManager.Instance.HideJoystick();

        IntensifyDialogController dialogController = gameObject.GetComponent<IntensifyDialogController>();
        dialogController.petId = petId_;
        dialogController.extraObject = extraObject_;
        dialogController.extraObjectForEquip = extraObjectForEquip_;
        dialogController.onIntensifyEquipmentUpdate = updateCallBack;
		return gameObject;
	}

	/// <summary>
	/// 关闭场景
	/// </summary>
	public static void Close()
	{
		var gameObject = ModuleManager.Instance.CloseModule(NAME);
        UIManager.Instance.ShowJoystick();
	}
}
