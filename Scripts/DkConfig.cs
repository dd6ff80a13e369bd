/// <summary>
/// 91SDK配置信息类
/// </summary>
public class DkConfig:PlatformCommonInfo
{
	//	作用于接入SDK的相关初始化和设置预备参数
	public int debugMode = 0;//调试模式值，0表示非调试模式，1表示调试模式
	public string appId = "YOUR_APP_ID";//appID由游戏给出
	public string appKey = "YOUR_APP_KEY";//appkey由游戏给出
	public string appSecret = "YOUR_APP_SECRET";//appSecret由游戏给出
	public int gameTypeDK = 1 ;//游戏分类，0表示休闲游戏，1表示角色扮演游戏
	public int orientation = 1; //游戏旋转屏显示设置，0表示竖屏显示，1表示横屏显示
	
	/// <summary>
	/// Sets the inherited PlatformCommonInfo flags on the one instance that configInit hands out;
	/// DkServiceProvider stores that instance as platformCommonInfo.
	/// </summary>
	public DkConfig()
	{
		this.comefrom = "duoku";
		this.loginBtnRemains = true;            //这里配置游戏的登录是否需要一直悬浮显示在游戏界面上的登录按钮
		this.accountManagement = true;          //这里配置是否需要提供“账户管理”接口
		this.logoutOperating = true;            //这里配置如果游戏有自己的管理后台，该字段为true，否则设置成false
		this.paymentScreenLock = false;          //这里配置是否需要游戏提供Newtork锁屏接口。该字段设置为true时，游戏需要提供LockNetWork和UnLockNetWork接口
	}
	
	public static DkConfig dkConfig = null;
	
	//这段代码在游戏里配置
	public static DkConfig configInit()
	{
		// Builds the instance on the first call and returns the same one afterwards, so
		// DkServiceProvider's two references and DkCallbackMessage's field all share state. Init
		// reads appId, appKey and appSecret from it each time it runs.
		if (DkConfig.dkConfig == null)
		{
			DkConfig.dkConfig = new DkConfig();
		}
		return DkConfig.dkConfig;
	}
}
