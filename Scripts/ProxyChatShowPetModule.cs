/*
 * Opens the chat pet display panel in the CHAT_PET layer and hands the pet to its controller;
 * Close removes the panel.
 */
using UnityEngine;


/// <summary>
/// 聊天栏展示灵兽
/// </summary>
public class ProxyChatShowPetModule
{
    /// <summary>
    /// 资源名称
    /// </summary>
    private const string NAME = "Prefabs/Module/ChatModule/ChatShowPetPanelPrefab";

    //开启
    public static void Open(com.obrevel.xy.modules.pet.dto.PetDto petDto)
    {
		GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, FunctionUI.CHAT_PET);
		// The controller is searched for among the children, so it may sit below the prefab root.
		ChatShowPetController chatMedicineViewController = gameObject.GetComponentInChildren<ChatShowPetController>();
		chatMedicineViewController.Open(petDto);
    }

    //关闭
    public static void Close()
    {
		ModuleManager.Instance.CloseModule(NAME);
    }
}
