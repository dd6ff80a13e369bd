/*
 * Keeps one shared settings instance holding the app keys passed at init and the per-login payment
 * fields that OpenqqServiceProvider.Charge sends. comefrom starts empty and is set, along with
 * sessionId and sessionType, only when setPayInfo receives a known platform value.
 */
using UnityEngine;
/// <summary> Openqq平台平台信息 </summary>
public class OpenqqConfig : PlatformCommonInfo {
	
	public static OpenqqConfig openqqConfig;
	public bool isDebugModel = true;
	
	public string QQ_appid = "YOUR_QQ_APP_ID";
	public string QQ_appkey = "YOUR_QQ_APP_KEY";
	public string WX_appid = "YOUR_WX_APP_ID";
	public string WX_appkey = "YOUR_WX_APP_KEY";
	public string OFFER_ID = "YOUR_OFFER_ID";
	public string open_id = "";
	public string pay_token = "";
	public string sessionId = "";
	public string sessionType = "";
	public string pf = "";
	public string pfKey = "";
	
	//对应服务器中的平台：openqq_qq、openqq_wx
	private string COMFROM_QQ = "openqq_qq";
	private string COMFROM_WX = "openqq_wx";
	private string SESSION_ID_QQ ="openid";
	private string SESSION_TYPE_QQ ="kp_actoken";
	private string SESSION_ID_WX ="hy_gameid";
	private string SESSION_TYPE_WX ="wc_actoken";
	
	public OpenqqConfig(){
		comefrom = "";
		loginBtnRemains = true;
		logoutOnServerReturnList = true;
	}	
	
	public static OpenqqConfig configInit(){
		if(openqqConfig==null){
			openqqConfig=new OpenqqConfig();	
		}	
		return openqqConfig;
	}
	
	public void setPayInfo(string platform, string uid, string _pay_token, string _pf, string _pfKey){
		// The values "qq" and "weixin" select the two comefrom and session pairs. Any other value
		// leaves the previous ones in place while still replacing the pay fields, and a null
		// platform throws NullReferenceException.
		if(platform.Equals("qq")){
			comefrom = COMFROM_QQ;
			sessionId = SESSION_ID_QQ;
			sessionType = SESSION_TYPE_QQ;
		}else if(platform.Equals("weixin")){
			comefrom = COMFROM_WX;
			sessionId = SESSION_ID_WX;
			sessionType = SESSION_TYPE_WX;
		}
		open_id = uid;
		pay_token = _pay_token;
		pf = _pf;
		pfKey = _pfKey;
	}
}
