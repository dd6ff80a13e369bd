using UnityEngine;

public abstract class BaseIServiceProvider : IServiceProvider
{
    public PlatformCommonInfo platformCommonInfo = null;
    public BaseIGameSdk baseIGameSdk = null;

    /// <summary>
    /// SDK请求初始化
    /// </summary>
	/// <param name="callback">主要各个SDK初始化对应的Unity回调结果类</param>
	public abstract void Init(IServiceProviderCallback callback);

    /// <summary>
    /// 充值
    /// </summary>
    /// <param name="info">充值基本信息</param>
    public abstract void Charge(ChargeInfo info);
	
    /// <summary>
    /// Subclasses must set platformCommonInfo and baseIGameSdk; the getters and wrappers below
    /// dereference them with no null check.
    /// </summary>
    protected BaseIServiceProvider() {
    }

    /**
     * get the service provider platform information.
     * 
     * @return comefrom
     */
    public virtual string GetComeFrom() {
        return platformCommonInfo.comefrom;
    }

    /**
     * Get the service provider summary information
     * @return META_DATA's value
     */
    public virtual string GetMetaData() {
        // An empty key skips the lookup and returns an empty string.
        if (platformCommonInfo.metaData != string.Empty) {
            return ObrevelSdk.getMetaData(platformCommonInfo.metaData);
        }
        return string.Empty;
    }

    /**
     * whether there has login button
     * @return loginBtnRemains
     */
    public bool IsLoginBtnRemains() {
        return platformCommonInfo.loginBtnRemains;
    }

    /**
     * whether there has account manager button
     * @return accountManagement
     */
    public bool IsAccountManagement() {
        return platformCommonInfo.accountManagement;
    }

    /**
     * whether has suspended wizard
     * @return suspendedWizard
     */
    public bool IsSuspendedWizard() {
        return platformCommonInfo.suspendedWizard;
    }

    /**
     * whether has wizard application
     * @return wizardApplication
     */
    public bool IsWizardApplication() {
        return platformCommonInfo.wizardApplication;
    }

    /**
     * whether let the operator to logout, if you not write logout on server, you should open;
     * @return logoutOnServerReturnList
     */
    public bool IsLogoutOnServerReturnList() {
        return platformCommonInfo.logoutOnServerReturnList;
    }

    /**
     * whether logout when game return the login menu
     * @return logoutOperating
     */
    public bool IsLogoutOperating() {
        return platformCommonInfo.logoutOperating;
    }

    /**
     * whether has gameUpgrade
     * @return gameUpgrade
     */
    public bool IsGameUpgrade() {
        return platformCommonInfo.gameUpgrade;
    }

    /// <summary>
    /// The only flag that defaults to true in PlatformCommonInfo, so a channel must clear it
    /// explicitly.
    /// </summary>
    public bool IsPaymentScreenLock() {
        return platformCommonInfo.paymentScreenLock;
    }
    /**
     * wrap the ServiceProviderSdk's login
     */
    public void Login() {
        // Login, Logout, account and widget calls are not virtual; channels change them by
        // overriding BaseIGameSdk methods instead.
        baseIGameSdk.login();
    }

    /**
     * wrap the ServiceProviderSdk's login2
     */
    public void Login_new(int itemID) {
        // Uses the base login_vew, which forwards itemID to the Java "login" method.
        baseIGameSdk.login_vew(itemID);
    }

    /**
     * wrap the ServiceProviderSdk's logout
     */
    public void Logout() {
        baseIGameSdk.logout();
    }

    /**
     * wrap the Gdc3gSdk's accountManager
     */
    public void AccountManager() {
        baseIGameSdk.accountManager();
    }

    /**
     * wrap the Gdc3gSdk's showWidget
     */
    public void ShowWidget() {
        baseIGameSdk.showWidget();
    }

    /**
     * wrap the Gdc3gSdk's hideWidget
     */
    public void HideWidget() {
        baseIGameSdk.hideWidget();
    }

    /**
     * wrap the ServiceProviderSdk's gameApplicationPause
     */
    public virtual void GameApplicationPause() {
        // Virtual, so a provider can add its own pause steps around the SDK call.
        baseIGameSdk.gameApplicationPause();
    }

    /**
     * wrap the ServiceProviderSdk's gameApplicationResume
     */
    public virtual void GameApplicationResume() {
        baseIGameSdk.gameApplicationResume();
    }

    /**
     * wrap the ServiceProviderSdk's exit
     */ 
    public void Exit() {
        baseIGameSdk.exit();
    }
}

/// <summary>
/// service provider use it, to Charge in case full many arguments
/// </summary>
public class ChargeInfo
{
    /// <summary>
    /// /// 充值的金额
    /// </summary>
    public float amount = 0.0f;
    /// <summary>
    /// 订单号，支付结果主动查询时，用来标识订单
    /// </summary>
    public string orderId = string.Empty;
    /// <summary>
    /// /// CP的商品标识
    /// </summary>
    public string commodityId = string.Empty;
}

/// <summary>
/// Platform common info.
/// </summary>
public class PlatformCommonInfo {
    public string comefrom = string.Empty;
    public string metaData = string.Empty;
    public bool loginBtnRemains = false;
    public bool accountManagement = false;
    public bool suspendedWizard = false;
    public bool wizardApplication = false;
    public bool logoutOnServerReturnList = false;
    public bool logoutOperating = false;
    public bool gameUpgrade = false;
    public bool paymentScreenLock = true;
}
