/*
 * Opens the battle UI and starts the battle. Initialize finds the network handler and the
 * BattleController, opens the UI module, and points any untargeted UIButtonMessage at the
 * controller. It then defers to StartGame, which starts network handling, builds the health bars
 * and the portraits placed from them, and then fades the screen in.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.dto;


public class BattleSceneInitializer : MonoBehaviour
{
    BattleNetworkHandler battleNetworkHandler;
    BattleController battleController;
    GameVideo currentGameVideo;
    bool isDemo;

    void InitBattleSceneInitializer()
    {
        
        if (battleNetworkHandler == null)
        {
            battleNetworkHandler = LayerManager.Instance.getBattleLayer().GetComponent<BattleNetworkHandler>();
        }
        if (battleNetworkHandler == null)
        {
            GameDebuger.Log("Can't Find battleNetworkHandler");
        }
        if (battleController == null)
        {
            battleController = gameObject.GetComponentInChildren<BattleController>();
        }
        if (battleController == null)
        {
            GameDebuger.Log("Can't Find battleNetworkHandler");
        }
    }
    public void Initialize(GameVideo gameVideo, bool demo)
    {
        currentGameVideo = gameVideo;
        isDemo = demo;
        InitBattleSceneInitializer();
        GameObject ModuleInstance = ModuleManager.Instance.OpenModule("Prefabs/BattleUIPrefab/BattleSceneUIPrefab",1);
        // Passing true also includes inactive children, so hidden buttons get a target as well.
        UIButtonMessage[] buttons = ModuleInstance.GetComponentsInChildren<UIButtonMessage>(true);
        foreach (UIButtonMessage button in buttons)
        {
            if (button.target == null)
                button.target = battleController.gameObject;
        }
        // The short Invoke moves StartGame to a later frame, after the opened module is set up.
        Invoke("StartGame", 0.01f);
    }

    void StartGame()
    {
        battleNetworkHandler.StartNetworkHandling();
        // The health bars must exist first, because FreshPortraits positions each portrait from
        // its entry in bc.petHealth.
        PetHealthControl.InitHealthBar();
        BattleController bc = GameObject.Find("BattleController").GetComponent<BattleController>();
        if (bc == null)
            return;
        bc.battlePortraitManager.FreshPortraits(bc.petHealth, bc);
        // The fade-in waits another 0.1 seconds after the portraits are created.
        Invoke("DelayFadeIn", 0.1f);
    }

    void DelayFadeIn(){
         AppUtils.FadeIn();
    }
}
