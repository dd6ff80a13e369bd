using UnityEngine;

/// <summary>
/// 聊天面板 打开与关闭
/// </summary>
public class ProxyChatPanelModule
{
    private const string NAME = "Prefabs/Module/ChatModule/ChatPanelPrefab";

    /// <summary>
    /// Opens the chat panel on the private channel to the given player.
    /// </summary>
    public static void Open(string playerName, string playerId)
    {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME, FunctionUI.MAIN_FRONT);
        if (gameObject == null)
        {
            return;
        }
        ChatPanelController controller = gameObject.GetComponentInChildren<ChatPanelController>();
        if (controller != null && !string.IsNullOrEmpty(playerId))
        {
            controller.SetPrivatePlayer(playerName, playerId);
        }
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }
}
