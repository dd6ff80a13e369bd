using UnityEngine;

public class MiGameSdk : BaseIGameSdk {
	public MiGameSdk(){
		SDK_JAVA_CLASS="com.obrevel.unity3d.mi.MiSdk";
	}
	
	/** 小米Java SDK接口初始化方法 ，初始化请求小米SDK应用码、大区id等参数
     * 
     *  @param appId SDK 应用申请Id
     *  @param appKey SDK 应用申请秘钥等
     * @param MiGameType 0横屏， 1竖屏
     * @param PayMode 0:互联网模式（默认），1:单机支付模式
     */
	public override void initSDK (params object[] args){
		// Expects appId, appKey, MiGameType, PayMode and orientation, in that order.
		callSdkApi ("miInit",args); 
	}
	
	/**小米Java SDK接口登录方法    */
	public override void login () {
		callSdkApi ("miLogin"); 
	}
	
	/**小米Java SDK接口注销方法    */
	public override void logout (){
		callSdkApi ("miLogout"); 
	}
	/**
	 * 小米Java SDK接口支付方法
	 * @param cpOrderId  有订单支付需要设置，CP生成的订单Id，若为空，小米SDK会生成一个
	 * @param amount   用户购买指定道具的金额，最低1元，最大不能超过200000RMB。
	 * @param serverId  用户所属大区Id，该参数传服务端省的大区Id 格式如：“s1”；
	 * @param goldEarn 用户可得的游戏币数量，否则拉起SDK收银台后无法显示具体购买内容。默认可设为购买道具的gold数量；
	 * @param vipLevel 用户当前的vip对等级，如VIP0,VIP1等，需要上报给SDK以便游戏体验；
	 * @param balance 截止上报时间，用户在游戏内还剩的游戏币数量，需要上报给SDK以便网游体验，此参数设置为0表示游戏内已经没有游戏币；
	 * @param partyName 用户当前所属的工会名称，和统计相关，如果用户未加入工会，CP可设置为无；
	 * @param roleName 用户角色名称，CP可设置为用户的昵称；
	 * @param gameRoleId 用户角色Id，由CP分配和维护，建议CP使用用户Id;
	 * @param gameUserId 用户Id，由CP分配和维护。如何用户已经注册或者已经登录的，传入用户的Id。若用户未登录请传入无


	 */
	public override void pay(params object[] args){
		// Arguments are positional and must follow the documented order above. MiServiceProvider
		// passes all ten, with amount as an int.
		callSdkApi("miPay",args);
	}


	/**小米Java SDK接口退出登录方法    */
	public override void exit (){
		callSdkApi ("miExit");
	}
}
