/*
 * Binds the MM10086Sdk Java class, keeps logout empty, forwards exit, and overrides pay to call
 * the class's static pay method directly.
 */
using UnityEngine;
using System;

public class MM10086GameSdk : BaseIGameSdk
{
	public MM10086GameSdk(){
		SDK_JAVA_CLASS = "com.obrevel.unity3d.mm10086.MM10086Sdk";
	}

	//有些游戏登录后是通过login按钮来设置注销登录的操作的，该方法默认提供为空处理
	//若需要单独实现该方法，需要在各自的ServiceProvider类进行重载
	public override	void	logout()
	{
	}

	public override void pay(params object[] args) {
		GameDebuger.Log("Unity3D pay calling int MM10086GameSdk...",true);
		// An empty class name skips the call. Otherwise each argument is logged and then passed in
		// order to the Java static pay, whose int result is discarded.
		if(SDK_JAVA_CLASS!= String.Empty){
			using (AndroidJavaClass jc = new AndroidJavaClass(SDK_JAVA_CLASS))
			{
				foreach(object arg in args){
					GameDebuger.Log (arg.ToString(),true);
				}
				jc.CallStatic<int>("pay", args);
			}
		}
	}


	public override	void	exit()
	{
		callSdkApi("exit");
	}
}
