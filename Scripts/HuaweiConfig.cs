/// <summary>
/// 华为SDK配置信息类
/// </summary>
public class HuaweiConfig:PlatformCommonInfo
{
	//===========请于集成这份SDK前阅读一遍说明文档===========
	
	//这里的ids请与华为合作商联系填写
	public string appId = "YOUR_APP_ID";//华为分配的合作商ID
	public string payId = "YOUR_PAY_ID";//支付ID
	//这里的密钥请与华为合作商联系填写，华为合作商会在签约结算后配置完成
	public string privateKey = "YOUR_PRIVATE_KEY";
	public string publicKey = "YOUR_PUBLIC_KEY";
	
	//这里配置游戏中的虚拟币名称
	public string virtualMoneyName = I18nMessagesManager.gettext("元宝");
	
	/// <summary>
	/// Sets the inherited flags, including logoutOnServerReturnList, which DjConfig, DkConfig,
	/// GfanConfig and PririviaConfig leave alone; the values apply to the one instance that
	/// configInit shares.
	/// </summary>
	public HuaweiConfig()
	{
		this.comefrom = "huawei";
		this.loginBtnRemains = true;            //这里配置游戏的登录是否需要一直悬浮显示在游戏界面上的登录按钮
		this.logoutOnServerReturnList = true;  //这里配置在logout之后，游戏是否直接回到服务器列表
		this.logoutOperating = true;             //这里配置如果游戏有自己的管理后台，该字段为true，否则设置成false
		this.paymentScreenLock = false;          //这里配置是否需要游戏提供Newtork锁屏接口。该字段设置为true时，游戏需要提供LockNetWork和UnLockNetWork接口
	}
	
	public static HuaweiConfig huaweiConfig = null;
	
	//这段代码在游戏里配置
	public static HuaweiConfig configInit()
	{
		// Builds the instance on the first call, which is when I18nMessagesManager translates
		// virtualMoneyName. Later calls return that same object, so a later language change does
		// not reach the stored name.
		if (HuaweiConfig.huaweiConfig == null)
		{
			HuaweiConfig.huaweiConfig = new HuaweiConfig();
		}
		return HuaweiConfig.huaweiConfig;
	}
	
}
