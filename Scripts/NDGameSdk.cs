using UnityEngine;

public class NDGameSdk : BaseIGameSdk {
	public NDGameSdk(){
		SDK_JAVA_CLASS="com.obrevel.unity3d.nd91.Nd91Sdk";
	}

	/** 91的Java SDK接口初始化方法
     * 
     *  @param debugMode 1打开SDK调试信息接口，0关闭接口。
     */
	public override void initSDK (params object[] args){
		callSdkApi ("ndInit",args);
	}

	/**91的Java SDK接口登录方法    */
	public override void login () {
		callSdkApi ("ndLogin");
	}
	
	/**91的SDK接口注销方法    */
	public override void logout (){
	} 
	
	/**
	 * 91的Java SDK接口支付方法
	 * @param orderId 	平台订单号
	 * @param amount 	订单总金额，单位：元
	 * @param serverId	游戏区ID
	 */
	public override void pay(params object[] args)  {
		// Expects order id, amount and server id as a string, in that order.
		callSdkApi("ndPay",args);
	}
    
	public override void showWidget(){
		callSdkApi ("showWidget");
	}
	
	public override void hideWidget(){
		callSdkApi ("hideWidget");
	}
	
	/**91的平台onPause  */
	public override void gameApplicationPause(){
		callSdkApi ("ndPause");
	}
	
	/**91平台退出游戏，有提示对话框    */
	public override void exit () {
		callSdkApi ("exit");
	} 	
	
	/**91平台退出游戏    */
	public void ndExit () {
		// Exits through ndExit without the confirmation dialog that exit shows.
		callSdkApi ("ndExit");
	} 	
}
