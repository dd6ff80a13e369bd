/*
 * Opens and closes the rebate screen through ModuleManager, refreshing the player's cornucopia
 * data before opening. Its static overdue, hasRebate and rebateLevel fields are read by
 * JuBaoPotController.
 */
using UnityEngine;
using com.obrevel.xy.modules.cornucopia.dto;

public class ProxyJuBaoPotModule : MonoBehaviour
{
    private const string NAME = "Prefabs/Module/JuBaoPot/JuBaoPotPrefab";
    public static bool overdue = false;
    public static bool isbuy = false;
    public static bool hasRebate = false;

    public static int rebateLevel = 100;

    public static void Open()
    {
        PlayerModel.Instance.UpdateCornucopia();
        ModuleManager.Instance.OpenFunModule(NAME, -10);
    }
    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);   
    }

}
