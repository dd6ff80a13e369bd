/*
 * Records an analytics event for the entry click, then lets JournalInfoModel fetch its data and
 * opens the journal panel only in that callback; Close removes it by the same path.
 */
using UnityEngine;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

public class ProxyJournalModule {

    private const string NAME = "Prefabs/Module/Journal/JournalPrefab";

    public static void Open() {
        UmengAnalyticsHelper.onEvent(I18nMessagesManager.gettext("新手引导"), I18nMessagesManager.gettext("点击山河志入口按钮"));
        JournalInfoModel.Instance.GetData(() => {
            ModuleManager.Instance.OpenFunModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
        });
    }


    public static void Close() {
        GameObject gameObject = ModuleManager.Instance.CloseFunModule(NAME);
    }
}
