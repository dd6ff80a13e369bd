/*
 * Shared settings instance created by the first configInit call. Its key, secret, orientation and
 * debug flag feed initSDK, and its money settings feed OppoServiceProvider.Charge.
 */
using UnityEngine;
/// <summary> oppo平台信息 </summary>
public class OppoConfig : PlatformCommonInfo {	
	public static OppoConfig oppoConfig;
	
	public bool debugMode = false;

	public  string appKey="YOUR_OPPO_APP_KEY";				//Oppo分配
	public  string appSecret="YOUR_OPPO_APP_SECRET";	//Oppo分配
	
	public  int oritationPort=1;					//游戏横、竖屏设置，1为竖屏，0为横屏
	/// <summary>
	/// Charge multiplies the whole-number amount by this value, so 6 becomes 600.
	/// virtualProductAmount turns the same 6 into 60.
	/// </summary>
	public int virtualMoneyAmount=100;				//兑换比例1元=*元宝，平台计费点为1角人民币
	public int virtualProductAmount=10;				//兑换比例1道具=*商城元宝
	public string virtualMoneyName=I18nMessagesManager.gettext("元宝");	//虚拟币名称
	public string customInformation=string.Empty;	//自定义订单信息，通过回调返回CP，不超过128bytes
	public string payCallbackUrl="http://pay.example/payc/payment/oppo";	//支付回调地址
	
	//对应服务端 comefrom:oppo
	public OppoConfig(){
		comefrom = "oppo";
		accountManagement = true;
		suspendedWizard=true;
		wizardApplication=true;
	}	
	
	public static OppoConfig configInit(){
		if(oppoConfig==null){
			oppoConfig=new OppoConfig();	
		}	
		return oppoConfig;
	}
}
