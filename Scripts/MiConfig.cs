/*
 * Holds the platform settings in one lazily created shared instance: the first configInit call
 * builds it and later calls return the same object, so providers and callback components read and
 * change the same values.
 */
using UnityEngine;
/// <summary> 小米平台平台信息 </summary>
public class MiConfig : PlatformCommonInfo {
	public static MiConfig miConfig;
	
	public string appId="YOUR_MI_APP_ID";//小米分配的游戏Id
	public string appKey="YOUR_MI_APP_KEY";//小米分配的游戏appkey
	public int MiGameType = 1;// 0横屏， 1竖屏
	public int PayMode = 1;//0:互联网模式（默认），1:单机支付模式
	public int orientation=1;
	
	public MiConfig(){
		comefrom = "xiaomi";
		logoutOperating = true;		
	}	
	
	public static MiConfig configInit(){
		if(miConfig==null){
			miConfig=new MiConfig();	
		}	
		return miConfig;
	}
}
