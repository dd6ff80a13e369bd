/*
 * Asks an Android Java class to start a service, passing an action built from the channel root and
 * an activity class name.
 */
using UnityEngine;

public class ShowNotificationSDK : MonoBehaviour {
	private const string SDK_JAVA_CLASS = "com.obrevel.unityd.Notification.UnityCallNotificationService";
	public static void StartNotification(){
		string className = "tsjj.obrevel.com.activity.TSJJProxyActivity";
		string serviceAction = GameInfo.CHANNEL_ROOT + "/recall_3";
		callSdkApi("startService", serviceAction, className);
	}
	/// <summary>
	/// The using block disposes the Java class handle after each static call.
	/// </summary>
	private static void callSdkApi(string apiName, params object[] args) {
		log("Unity3D " + apiName + " calling...");
		using(AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS)) {
			jc.CallStatic(apiName, args);
		}
	}
	
	private static void log(string msg) {
		GameDebuger.Log(msg, true);
	}
}
