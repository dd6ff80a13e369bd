/*
 * Opens the pet equipment detail panel at a depth the caller chooses and passes the item, pet and
 * action callbacks on to PetEquipmentExplain.UpdateView; closing goes through CloseFunModule with
 * the same path.
 */
using UnityEngine;
using System;
using com.obrevel.xy.modules.pet.dto;
using cn.gecko.player.msg;


/**
 * 宠物装备详情界面打开关闭代理
 */
public class ProxyEquipmentExpainPanel {

    private const string ExplainPanelName = "Prefabs/Module/MainView/TabView/TabPetContent/PetEquipment/EuipmentExplainPanel";

    public static int defaultLayerDepath = -30;

    public static void OpenExplainPanel(PackItemDto packItemDto_, Action<PackItemDto> takeOffCallBack_, Action<PackItemDto> changeCallBack_, int depth, Action<PackItemDto> intensifyCallBack_ = null,Action closeViewCallBack_ = null, string takeoffStr_ = null, string changeStr_ = null, PetDto petDto_ = null, bool hideAllBtn = false) {


        // Null button labels fall back to translated default texts, so callers only pass strings
        // they want to override.
        if (takeoffStr_ == null)
        {
            takeoffStr_ = I18nMessagesManager.gettext("脱掉");
        }
        if (changeStr_ == null)
        {
            changeStr_ = I18nMessagesManager.gettext("更换");
        }
        GameObject gameObject = ModuleManager.Instance.OpenModule(ExplainPanelName, depth);
        // A failed open returns quietly, and a missing PetEquipmentExplain leaves the panel open
        // but unfilled.
        if (gameObject == null)
        {
            return;
        }
        PetEquipmentExplain explain = gameObject.GetComponent<PetEquipmentExplain>();
        if (explain != null)
        {
            explain.UpdateView(packItemDto_, takeOffCallBack_, changeCallBack_, intensifyCallBack_, closeViewCallBack_, takeoffStr_, changeStr_, petDto_,hideAllBtn);
        }
    }

    public static void CloseExplainPanel()
    {
        ModuleManager.Instance.CloseFunModule(ExplainPanelName);
    }
}
