/*
 * Binds the base wrapper to its Java class and tracks whether the floating widget is shown, so
 * show and hide reach the SDK only on a real change. Pause hides and resume shows through the same
 * guards, so a widget hidden before a pause reappears on resume.
 */
using UnityEngine;

public class OppoGameSdk : BaseIGameSdk {
	private bool spriteShown=false;						//判断浮游气泡是否已经现实
	
	public OppoGameSdk(){
		SDK_JAVA_CLASS="com.obrevel.unity3d.oppo.OppoSdk";
	}
	
	/**
	 * 显示游戏中心入口气泡
	 */
	public override void showWidget(){
		if(!spriteShown){
			callSdkApi("showWidget");
			spriteShown=true;
		}
	}
	
	/**
	 * 关闭游戏中心入口气泡
	 */
	public override void hideWidget(){
		if(spriteShown){
			callSdkApi("hideWidget");
			spriteShown=false;
		}
	}
	
	/**
	 * 账号管理
	 */
	public override void accountManager(){
		callSdkApi("accountManager");
	}
	
	/**
	 * gameApplication onPause 执行方法
	 */
	public override void gameApplicationPause(){
		hideWidget();
	}
	
	/**
	 * gameApplication onResume 执行方法
	 */
	public override void gameApplicationResume(){
		showWidget();
	}
}
