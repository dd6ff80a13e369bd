/*
 * Binds the base SDK wrapper to its Java class and forwards account management and exit to it by
 * method name.
 */
using UnityEngine;

public class MumayiGameSdk : BaseIGameSdk {
	public MumayiGameSdk(){
		SDK_JAVA_CLASS="com.obrevel.unity3d.mumayi.MumayiSdk";
	}
	
	/**
	 * 账号管理
	 */
	public override void accountManager(){
		callSdkApi("accountManager");
	}
	
	/**
	 * 退出游戏
	 */
	public override void exit(){
		callSdkApi("exit");
	}
}
