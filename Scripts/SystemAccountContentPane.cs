/*
 * Account tab pane that, at Start, shows either the account group or the change-account group
 * depending on ServiceProviderManager. It passes button clicks to account management, local data
 * clearing, the download panel, or relogin, and clearing data or logging in again runs only after
 * the player confirms.
 */
using UnityEngine;

public class SystemAccountContentPane : BaseTabContentView
{
    public GameObject accountGroup;
    public GameObject changeAccountGroup;
    // Use this for initialization
    void Start()
    {
        if (ServiceProviderManager.IsAccountManagement())
        {
            accountGroup.SetActive(true);
            changeAccountGroup.SetActive(false);
        }
        else
        {
            accountGroup.SetActive(false);
            changeAccountGroup.SetActive(true);
        }
    }

    public void OnAccountClick()
    {
        ServiceProviderManager.AccountManager();
    }

    public void OnCleanDataClick()
    {
        // CleanData runs only inside the confirm delegate.
        WindowManager.openConfirmWindow(I18nMessagesManager.gettext("提示"),I18nMessagesManager.gettext("确认要清除本地数据么？(下次进入游戏需要重新加载数据，约300KB)"),delegate
		{
			DataManager.CleanData();
		}, null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
    }

    public void OnDownloadClick()
    {
        ProxyDownloadPanel.Open();
    }

    public void OnChangeAccountClick()
    {
        // HanderRelogin likewise runs only inside the confirm delegate.
        WindowManager.openConfirmWindow(I18nMessagesManager.gettext("提示"), I18nMessagesManager.gettext("确认要重新登录游戏吗？"), delegate
               {
                   ExitGameScript.Instance.HanderRelogin();
               }, null, WindowManager.WINDOW_LEVEL.NORMAL_LEVEL);
    }
}
