/*
 * Opens the premiums view for a draw action, passing the action, the battle scene destroy callback
 * and a game video id to MainPremiusView. It closes the view by prefab path, and its static
 * properties hold premium state for other code.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.dto;

public class ProxyMainPremiusView
{
    private const string NAME = "Prefabs/Module/MainPremiusPrefab/PremiumsView";

    public static int premiumsWindowId { get; set; }


    public static void Open(DrawAction _action, MainPremiusView.CallBackDestroyBattleScene _backDestroyBattle, string _gameVideoId = null)
    {

        if (_action == null)
            return;

		// Nothing opens for a null action. When no id is given, the current battle video's id is
		// used; if that is also null, the call returns.
		if(_gameVideoId == null)
		{
        	_gameVideoId = BattleManager.Instance.GetCurrentGameVideo().id;
		}

		if(_gameVideoId == null)
		{
			return;
		}
		
        GameObject clone = ModuleManager.Instance.OpenFunModule(NAME, -5);
		clone.GetComponent<MainPremiusView>().SetData(_action, _backDestroyBattle, _gameVideoId);

    }

    public static void Close()
    {
        ModuleManager.Instance.CloseFunModule(NAME);
    }

    public static bool IsShowPremiumsTip { get; set; }
   
    public static bool IsInPremiumState { get; set; }
}
