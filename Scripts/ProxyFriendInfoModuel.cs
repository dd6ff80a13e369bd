/*
 * Opens the friend info window in three modes (full view, info only and send-mail), all on the
 * same prefab at depth -23 and each routed to a different FriendInfoWinController entry. It also
 * opens a separate gift panel.
 */
using UnityEngine;
using com.obrevel.xy.modules.friend.dto;

/// <summary>
/// 朋友详细信息界面打开关闭代理
/// </summary>
class ProxyFriendInfoModuel {

    private const string NAME = "Prefabs/Module/FriendInfoModule/FriendInfoWinPrefab";
    private const string NAME2 = "Prefabs/Module/PresentModule/PresentModulePrefab";

    public static void Open(FriendRelationDto dto) {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, -23);
        gameObject.GetComponentInChildren<FriendInfoWinController>().Open(dto);
    }

    public static void OpenInfo(FriendRelationDto dto)
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, -23);
        gameObject.GetComponentInChildren<FriendInfoWinController>().OpenInfo(dto);
    }

    /// <summary>
    /// Only a player name is needed here, so mail can be opened for a player without a
    /// FriendRelationDto.
    /// </summary>
    public static void OpenSendMail(string playerName)
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, -23);
        gameObject.GetComponentInChildren<FriendInfoWinController>().OpenSendMail(playerName);
    }

    public static void Close() {
        ModuleManager.Instance.CloseModule(NAME);
    }

    /// <summary>
    /// The gift panel has its own prefab path and depth and is opened and closed by that path.
    /// </summary>
    public static void OpenPresent(FriendRelationDto _dto)
    {
        GameObject gameObject = ModuleManager.Instance.OpenModule(NAME2, ModuleManager.ModuleDepth.Module_10000100);
        gameObject.GetComponentInChildren<PresentController>().Open(_dto);
    }

    public static void ClosePresent()
    {
        ModuleManager.Instance.CloseModule(NAME2);
    }
}
