/*
 * Binds BaseIGameSdk to the Zhidian Java class and adds account manager, exit and a static area id
 * setter.
 */
using UnityEngine;
public class ZhidianGameSdk : BaseIGameSdk {
    /** 游戏在Java中的完整类路径 */
    private const string SDK_JAVA_CLASS_STATIC = "com.obrevel.unity3d.zhidian.ZhidianSdk";
    
    public ZhidianGameSdk() {
        SDK_JAVA_CLASS = SDK_JAVA_CLASS_STATIC;
    }

    public override void accountManager() {
        // Unlike the base default, which only logs, this reaches the Java side through callSdkApi.
        callSdkApi("accountManager");
    }

    /**
     * 退出游戏
     * 
     * 如果hasExitBox值为false，通过调用渠道的退出接口触发退出对话框或面板显示。
     * 如果hasExitBox值为true，继续向CPs请求数据完成退出游戏动作，不触发退出对话框或面板显示。
     */
    public override void exit() {
        callSdkApi("exit");
    }


    /**
     * 设置自定义区服,仅只支付宝使用
     */
    public static void setCpAreaId(string cpAreaId) {
        // Static, so it works without an instance and skips the base class's empty-class check.
        callSdkApiStatic("setCpAreaId", cpAreaId);

    }
    
    /**
     * 调用静态SDK的接口
     * 
     * @param apiName 接口名称
     * @param args 接口参数列表
     */
    private static void callSdkApiStatic(string apiName, params object[] args) {
        log("Unity3D " + apiName + " calling...");
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS_STATIC)) {
            // Here the arguments are logged after the Java call, whereas callSdkApi logs them
            // before it.
            jc.CallStatic(apiName, args);

            foreach (object arg in args) {
                log(arg.ToString());
            }
        }
    }

    /**
     * Logcat Output
     * 
     * @param msg 需要输出的信息
     */ 
    private static void log(string msg) {
        GameDebuger.Log(msg);
    }

}
