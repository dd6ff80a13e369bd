/*
 * Opens and closes two pay panels through ModuleManager. The regular panel is built from pay info
 * already held by PayInfoModel, and the first-pay panel opens only once the activity-labels
 * request calls back with its list.
 */
using UnityEngine;

class ProxyPayModule
{
    private const string NAME = "Prefabs/Module/PayModule/PayModulePrefab";
    private const string NAME2 = "Prefabs/Module/PayModule/FirstPayModulePrefab";

    /// <summary>
    /// depath defaults to -10, the same depth the first-pay panel is given.
    /// </summary>
    public static void Open(int depath = -10)
    {
        // Stays closed until the pay info has loaded.
        if (PayInfoModel.Instance.GetPayInfoVO() != null)
        {
            GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME, depath);
            mainModule.GetComponentInChildren<PayController>().Open(PayInfoModel.Instance.GetPayInfoVO());
        }
    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    public static void OpenFirstPay()
    {
        // Nothing opens here; OnOpenFirstPay runs later, when the request returns.
        ServiceProviderManager.RequestActivitylabels(OnOpenFirstPay);
    }

    private static void OnOpenFirstPay(ActivityLogicTypeVOList vo)
    {
        GameObject mainModule = ModuleManager.Instance.OpenFunModule(NAME2, -10);
        mainModule.GetComponentInChildren<PayFirstController>().Open(vo);
    }

    /// <summary>
    /// Each close call removes only its own prefab, so both are needed to clear both panels.
    /// </summary>
    public static void CloseFirstPay()
    {
        ModuleManager.Instance.CloseFunModule(NAME2);
    }
}
