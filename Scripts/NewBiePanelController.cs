/*
 * Builds the newcomer panel's tab bar from up to three feature tabs and opens the matching module
 * when a tab is selected. A tab is added only when its function permission and, for the first two,
 * the proxy's toggle allow it. The first added tab with a set reward flag is preselected,
 * otherwise the bar's default tab. Selecting a tab opens its module and closes the other two.
 */
using UnityEngine;


public class NewBiePanelController : MonoBehaviour
{

	public UITabBar tabBar;

	void Start()
	{
		Open();
	}

	public void Open()
	{
		tabBar.Init(OnTabSelectCallback);

		UITabButton tabButton = null;

		if(FunctionPermissionConst.NewGuyTabToggle() && ProxyNewBiePanel.newGuyTabToggle)
		{
			UITabButton tNewGuyTabButton = tabBar.AddTab(I18nMessagesManager.gettext("福利"), "1");
			if(ProxyNewBiePanel.rewardFlags[0])
			{
				tabButton = tNewGuyTabButton;
			}
			
		}

		if(FunctionPermissionConst.SevenDayTabToggle() && ProxyNewBiePanel.sevenDayTabToggle)
		{
			UITabButton tSevenDayTabButton = tabBar.AddTab(I18nMessagesManager.gettext("目标"), "2");
			// The null check keeps the earliest flagged tab, so when flags 0 and 1 are both set
			// the 福利 tab wins.
			if(ProxyNewBiePanel.rewardFlags[1]&& tabButton == null)
			{
				tabButton = tSevenDayTabButton;
			}
		}

		if(FunctionPermissionConst.JuBaoPotTabToggle())
		{
			UITabButton tJujumPotTabButton = tabBar.AddTab(I18nMessagesManager.gettext("聚宝盆"), "3");
			if(ProxyNewBiePanel.rewardFlags[2]&& tabButton == null)
			{
				tabButton = tJujumPotTabButton;
			}
		}


		tabBar.Reposition();
		if (tabButton == null)
		{
			tabButton = tabBar.GetDefaultTabButton();
		}
		if (tabButton != null)
		{
			tabBar.SetSelectTab(tabButton);
		}

	}

	void OnTabSelectCallback(string tabType)
	{
		// The ids "1" to "3" given to AddTab come back here; any other number selects nothing.
		int tType = int.Parse(tabType);
		switch (tType)
		{
			case 1:
				ProxyNewGuyModule.Open();
				ProxySevenDayActivityModule.Close();
				ProxyJuBaoPotModule.Close();
				break;
			case 2:
				ProxySevenDayActivityModule.Open();
				ProxyNewGuyModule.Close();
				ProxyJuBaoPotModule.Close();
				break;
			case 3:
				ProxyJuBaoPotModule.Open();
				ProxyNewGuyModule.Close();
				ProxySevenDayActivityModule.Close();
				break;
			default:
				break;
		}
	}

	void OnClose()
	{
		ProxyNewBiePanel.Close();
	}

}
