using UnityEngine;
public class YywGameSdk : BaseIGameSdk {
    /** 游戏在Java中的完整类路径 */
    private const string SDK_JAVA_CLASS_STATIC = "com.obrevel.unity3d.yayawan.YayawanSdk";

    public YywGameSdk() {
        // The base class only forwards instance calls when this path is set; if it stays empty,
        // callSdkApi logs and makes no Java call.
        SDK_JAVA_CLASS = SDK_JAVA_CLASS_STATIC;
    }

    /**
     * 退出登录
     */
    public override void logout() {
    }

    /// <summary>
    /// Opens the channel's member screen through the Java method "showMember", not
    /// "accountManager".
    /// </summary>
    public override void accountManager() {
        callSdkApi("showMember");
    }

    /**
     * 应用从前台进入后台时调用此方法
     */
    public override void gameApplicationPause() {
        callSdkApi("yayawanPause");
    }

    /**
     * 应用从后台进入前台时调用此方法
     */
    public override void gameApplicationResume() {
        callSdkApi("yayawanResume");
    }

    /**
     * 设置图标动画
     */
    public static void showAnimation() {
        callSdkApiStatic("showAnimation");
    }
    /**
     * 退出游戏
     */
    public override void exit() {
        // Exit runs the pause hook first, then the Java class receives "yayawanPause" and the
        // exit call.
        gameApplicationPause();
        callSdkApi("exit");

    }


    /**
     * 调用静态SDK的接口
     * 
     * @param apiName 接口名称
     * @param args 接口参数列表
     */
    private static void callSdkApiStatic(string apiName, params object[] args) {
        // Static helper for calls that have no instance, such as showAnimation; it always uses the
        // fixed class path.
        log("Unity3D " + apiName + " calling...");
        using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS_STATIC)) {
            // The arguments are logged after the Java call, so a call that throws leaves them
            // unlogged.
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
