/// <summary>
/// 当乐SDK配置信息类
/// </summary>
public class DjConfig:PlatformCommonInfo
{	
	
	public int appId = 669 ;
	public string appKey = "YOUR_APP_KEY";
	public string merchantId="YOUR_MERCHANT_ID";//招商ID 
	public string serverSeqNum = "1";//游戏服务器的ID

	public DjConfig()
	{
		this.comefrom = "downjoy";
		this.accountManagement = true;
		this.suspendedWizard = true;
		this.logoutOperating = true;
	}
	
	/// <summary>
	/// configInit fills this on first use and returns it unchanged afterwards, so DjServiceProvider
	/// and DjCallbackMessage share one instance and see each other's field changes.
	/// </summary>
	public static DjConfig djConfig = null;
	
	public static DjConfig configInit()
	{
		if (DjConfig.djConfig == null)
		{
			DjConfig.djConfig = new DjConfig();
		}
		return DjConfig.djConfig;
	}
}
