/*
 * Opens and closes six guild screens by prefab path, all at depth Module_10000300. Create is gated
 * by player grade against a configured factor, and the holy tree waits for its server data before
 * opening. The battle panels receive a resource or gate NPC state dto or are told to show their
 * ranking. The rank panel opens with no further setup.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.scene.dto;

/// <summary>
/// 帮会界面代理
/// </summary>
public class ProxyGuildModule {

    private const string NAME = "Prefabs/Module/GuildModulePrefab/GuildCreateModulePrefab";
    private const string NAME2 = "Prefabs/Module/GuildModulePrefab/GuildRankModulePrefab";
    private const string NAME3 = "Prefabs/Module/GuildModulePrefab/GuildTreeModulePrefab";
    private const string NAME4 = "Prefabs/Module/GuildModulePrefab/GuildBattleResourceCollectOptPanel";
    private const string NAME5 = "Prefabs/Module/GuildModulePrefab/GuildBattleGateOptPanel";
    private const string NAME6 = "Prefabs/Module/GuildModulePrefab/GuildBattleRankPanel";

    public static void Open() {
        // The threshold comes from AppUtils.getBaseFactor with the same arguments used for the tip
        // text. If it resolves to 30, a grade 29 player sees the tip with 30 in place of {}, and a
        // grade 30 player opens the panel.
        if (PlayerModel.Instance.GetPlayer().grade >= AppUtils.getBaseFactor(1025, 35))
        {
            GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
            gameObject.GetComponentInChildren<GuildCreateController>().Open();
        }
        else {
            TipManager.AddRedTip(AppUtils.toText(I18nMessagesManager.gettext("{}级才可以创建帮会"),new object[]{ AppUtils.getBaseFactor(1025, 35).ToString()}));
        }
    }

    public static void Close() {
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    public static void OpenRank() {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME2, ModuleManager.ModuleDepth.Module_10000300);
        
    }

    public static void CloseRank() {
        ModuleManager.Instance.CloseFunModule(NAME2);
    }



    public static void OpenTree() {
        // The panel opens inside the success callback, so nothing appears if the request fails;
        // the reply is cast to GuildHolyTreeDto for the controller.
        ServiceRequestAction.requestServer(GuildService.holyTreeDto(), I18nMessagesManager.gettext("圣树信息"), (e) => {
            GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME3, ModuleManager.ModuleDepth.Module_10000300);
            gameObject.GetComponentInChildren<GuildTreeController>().Open(e as GuildHolyTreeDto);
        });
    }

    public static void CloseTree() {
        ModuleManager.Instance.CloseFunModule(NAME3);
    }



    /// <summary>
    /// The dto is passed straight to the controller right after opening, so every open fills the
    /// panel with the state given by the caller.
    /// </summary>
    public static void OpenGuildBattleResourceCollectOpt(ResourceNpcStateDto stateDto) {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME4, ModuleManager.ModuleDepth.Module_10000300);
        gameObject.GetComponentInChildren<GuildBattleResourceCollectOptController>().SetData(stateDto);

    }
    public static void CloseGuildBattleResourceCollectOpt() {
        ModuleManager.Instance.CloseFunModule(NAME4);
    }


    public static void OpenGuildBattleGateOpt(GateNpcStateDto stateDto)
    {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME5, ModuleManager.ModuleDepth.Module_10000300);
        gameObject.GetComponentInChildren<GuildBattleGateOptController>().SetData(stateDto);
    }
    public static void CloseGuildBattleGateOpt()
    {
        ModuleManager.Instance.CloseFunModule(NAME5);
    }


    public static void OpenGuildBattleRank() {
        GameObject gameObject = ModuleManager.Instance.OpenFunModule(NAME6, ModuleManager.ModuleDepth.Module_10000300);
        gameObject.GetComponentInChildren<GuildBattleRankController>().Show();
    }
    public static void CloseGuildBattleRank()
    {
        ModuleManager.Instance.CloseFunModule(NAME6);
    }
}
