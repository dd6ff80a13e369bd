/*
 * Keeps one shared settings instance, created by the first configInit call. The constructor sets
 * comefrom and turns on three base-class flags.
 */
using UnityEngine;
/// <summary> 木蚂蚁平台平台信息 </summary>
public class MumayiConfig : PlatformCommonInfo {
	
	public static MumayiConfig mumayiConfig;
	public bool debugMode = false;

	public string appGameName=GameInfo.GameName;
	public string appKey="YOUR_MUMAYI_APP_KEY";
	public int virtualMoneyAmount=10;
	/// <summary>
	/// The translated name is looked up once, when the instance is created, and Charge appends it
	/// to the currency amount.
	/// </summary>
	public string virtualMoneyName=I18nMessagesManager.gettext("元宝");
	
	public MumayiConfig(){
		comefrom = "mumayi";
		accountManagement = true;
		loginBtnRemains = true;
		logoutOnServerReturnList = true;	
	}	
	
	public static MumayiConfig configInit(){
		if(mumayiConfig==null){
			mumayiConfig=new MumayiConfig();	
		}	
		return mumayiConfig;
	}
}
