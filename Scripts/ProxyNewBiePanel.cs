/*
 * Opens and closes the newcomer panel prefab through ModuleManager and holds the static tab
 * toggles and three reward flags that NewBiePanelController reads when it builds its tabs.
 */
using UnityEngine;

public class ProxyNewBiePanel
{

	private const string NAME = "Prefabs/Module/NewBiePanel/NewBiePanelPrefab";

	public static bool newGuyTabToggle = false;
	public static bool sevenDayTabToggle = false;
	public static bool juBaoPotTabToggle = false;

	public static bool[] rewardFlags = new bool[3];


	public static void Open()
	{
        // Opening is refused while auto hang-up is active or when none of the three tab
        // permissions is granted.
        if(PlayerModel.Instance.CheckAutoHangUp() ||
			(!FunctionPermissionConst.JuBaoPotTabToggle() && !FunctionPermissionConst.NewGuyTabToggle() && !FunctionPermissionConst.SevenDayTabToggle()))
        {
            return ;
        }
		UIManager.Instance.HideMainUI();
        UIManager.Instance.HideChatView();
        ModuleManager.Instance.OpenFunModule(NAME,-8);
    }

	public static void Close()
	{
		GameObject go = ModuleManager.Instance.GetModule(NAME);
		// Only an open panel is closed: main UI and chat come back, the three sub-modules close,
		// and then the panel itself closes.
		if(go != null)
		{
            UIManager.Instance.ShowMainUI();
            UIManager.Instance.ShowChatView();

			ProxyNewGuyModule.Close();
			ProxySevenDayActivityModule.Close();
			ProxyJuBaoPotModule.Close();

			ModuleManager.Instance.CloseFunModule(NAME);
		}
	}

}
