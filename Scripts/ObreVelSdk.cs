/*
 * Android bridge: the static helpers and pay call static methods on one fixed Java class through
 * AndroidJavaClass. exit and the operations not overridden here go through the inherited
 * callSdkApi, with SDK_JAVA_CLASS set to that same class name.
 */
using System;
using UnityEngine;

public class ObreVelSdk : BaseIGameSdk
{
	private const string SDK_JAVA_CLASS_STATIC = "com.obrevel.unity3d.pririvia.PririviaSdk";
	
	public ObreVelSdk()
	{
		this.SDK_JAVA_CLASS = SDK_JAVA_CLASS_STATIC;
	}
	
	public static void adWordsConversionReport()
	{
		callSdkApiStatic("adWordsConversionReport", "YOUR_ADWORDS_CONVERSION_ID", "YOUR_ADWORDS_CONVERSION_LABEL");
	}
	
	public static void googleTrack()
	{
		callSdkApiStatic("googleTrack");
	}
	
	public static void trackPay(string orderId,int rmb)
	{
		callSdkApiStatic("trackPay", orderId , rmb);
	}
	
	public override void logout()
	{

  	}
	public override void pay(params System.Object[] args )
    {
		//尝试使用Static方式调用
		logStatic("Unity3D pay calling int ObreVelSdk...");
		if(SDK_JAVA_CLASS != string.Empty)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass(this.SDK_JAVA_CLASS))
			{					
				foreach(System.Object p in args)
				{
					logStatic(p.ToString());
				}
				// The arguments are logged before the call, so a null argument throws at ToString
				// and the call never happens; the int that the Java method returns is discarded.
				jc.CallStatic<int>("pay",args);
			}
		}
       
    }
	
	public override void exit () 
	{
		callSdkApi ("exit");
	}

	
	private static void callSdkApiStatic(string apiName,params System.Object[] args)
	{
		logStatic("Unity3D "+apiName+" calling...");
		
		using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS_STATIC))
		{					
			// Here the logging comes after the call, so the arguments are logged only if the call
			// returns; using disposes the class handle either way.
			jc.CallStatic(apiName,args);
			foreach(System.Object p in args)
			{
				logStatic(p.ToString());
			}
		}
	}
	
	private static void logStatic(String msg)
	{
		GameDebuger.Log(msg, true);
	}
}
