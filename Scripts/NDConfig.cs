/*
 * Shared settings instance created on the first configInit call. NDServiceProvider passes
 * debugMode, orientation, appId and appKey to initSDK, and the constructor sets comefrom and four
 * base-class flags.
 */
using UnityEngine;
/// <summary> 91平台平台信息 </summary>
public class NDConfig : PlatformCommonInfo {
	
	public static NDConfig nDConfig;

	public int debugMode=0;// 1打开SDK调试信息接口，0关闭接口。
	public int appId=0;
	public string appKey="YOUR_ND91_APP_KEY";
	public int orientation=1;//游戏方向，1为竖屏，0为横屏；平台开关按钮会跟随游戏屏幕方向进行切换；
	
	public NDConfig(){
		comefrom = "91";
		suspendedWizard=true;
		wizardApplication=true;
		logoutOperating=true;
		gameUpgrade = true;
	}	
	
	public static NDConfig configInit(){
		if(nDConfig==null){
			nDConfig=new NDConfig();	
		}	
		return nDConfig;
	}
}
