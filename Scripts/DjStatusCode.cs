/// <summary>
/// 当乐SDK返回状态码
/// </summary>
public class DjStatusCode {
	
    /// <summary>
    /// The success codes have no initializer, so C# sets them to 0. They are static fields, not
    /// const, so an assignment anywhere changes how DjCallbackMessage reads every later callback.
    /// </summary>
    public static int DJ_CODE_INITIAL_SUCCESS;                    //SDK初始化成功
	/// <summary>
	/// 101 has no branch of its own in DjCallbackMessage and falls into each handler's failure
	/// path.
	/// </summary>
	public static int DJ_CODE_SYSTEM_ERROR = 101;                 //系统发成错误
	/// <summary>
	/// DjCallbackMessage tests login success (0) before this cancel code 100; any other login code
	/// counts as an error.
	/// </summary>
	public static int DJ_CODE_LOGIN_CANCEL = 100;                 //登录被取消
	public static int DJ_CODE_LOGIN_SUCCESS;                      //登录成功
	public static int DJ_CODE_LOGOUT_SUCCESS;                     //注销成功
	public static int DJ_CODE_PAY_SUCCESS;                        //支付成功
	/// <summary>
	/// Only 103 gets its own pay branch; 104 and every other non-zero pay code become OnPayError.
	/// </summary>
	public static int DJ_CODE_PAY_CANCEL =103;                    //支付被取消
	public static int DJ_CODE_PAY_FAIL = 104;                     //支付交易失败
	public static int DJ_CODE_APPID_ERROR = 201;                  //错误的AppId
	public static int DJ_CODE_SIG_NULL = 210;                     //签名错误
	public static int DJ_CODE_APPKEY_ERROR = 211;                 //错误的AppKey
	public static int DJ_CODE_TOKEN_NULL = 220;                   //Token没有传入
	public static int DJ_CODE_TOKEN_ERROR = 221;                  //Token错误
	public static int DJ_CODE_TOKNE_TIMEOUT = 222 ;              //Token超时
	public static int DJ_CODE_MID_ERROR = 223;                    //游戏ID与Token不匹配
	public static int DJ_CODE_MONEY_ERROR = 230;                    //支付金额错误
	public static int DJ_CODE_MONEY_MIN = 231;                    //支付金额低于5块
	public static int DJ_CODE_TIME_ERROR = 232;                   //游戏服务器时间与当贝服务器时间相差超过15分钟
	public static int DJ_CODE_TIMEOUT = 233;                      //支付时间超过24小时
	public static int DJ_CODE_ORDERID_ERROR = 234;                //错误的游戏订单号
	public static int DJ_CODE_ORDERID_NULL =235;                  //没有传入订单号
	public static int DJ_CODE_PAYKEY_ERROR = 236;                 //游戏支付秘钥错误
	public static int DJ_CODE_ORDER_PAYED =237;                   //订单已经被支付完成
	public static int DJ_CODE_PAYRECORD_NULL = 238;               //订单没有支付记录
	public static int DJ_CODE_PAY_NOSUCCESS = 239;                //订单支付未成功
	public static int DJ_CODE_REPEAT_REFUND = 240;                //订单退款已经成功，无法再次退款
	public static int DJ_CODE_COMPETENCE_NULL = 300;              //没有权限
	/// <summary>
	/// This is also 0, the same value as the other success codes; the handlers tell them apart by
	/// callbackType, not by code.
	/// </summary>
	public static int DJ_CODE_ACCOUNTCENTER_SUCCENT;              //账户管理页面关闭

}
