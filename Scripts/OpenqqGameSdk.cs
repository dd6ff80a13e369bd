/*
 * Binds the base SDK wrapper to its Java class and forwards only exit by name.
 */
using UnityEngine;

public class OpenqqGameSdk : BaseIGameSdk {
	public OpenqqGameSdk(){
		SDK_JAVA_CLASS="com.obrevel.unity3d.openqq.PririviaOpenqqSdk";
	}
	
	/**
	 * Java SDK接口退出方法
	 * 	如果已调用过初始化接口，用此方法退出
	 * 	如果未调用过初始化接口，用直接退出
	 */
	public override void exit () {
		callSdkApi ("exit");
	}	
}
