/*
 * The login SDK for login mode 0; it binds the PririviaSdk Java class and leaves logout empty.
 */
using UnityEngine;

public class MelmelinAndroidGameSdk : BaseIGameSdk
{
	public MelmelinAndroidGameSdk(){
		SDK_JAVA_CLASS = "com.melmelin.melmelinbilling.PririviaSdk";
	}

	//有些游戏登录后是通过login按钮来设置注销登录的操作的，该方法默认提供为空处理
	//若需要单独实现该方法，需要在各自的ServiceProvider类进行重载
	public override	void	logout()
	{
	}
}
