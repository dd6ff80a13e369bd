/*
 * Plays the opening sequence: fades in, removes the logo and stops music. After 115 s, or when
 * ClickClose is triggered, it fades out with a caption and then loads SceneAfterLogin.
 */
using UnityEngine;
using System;

using cn.gecko.commons.data;

public class OpenAnimationController : MonoBehaviour {

	public static string SceneAfterLogin = "GameScene";

	// Use this for initialization
	void Start () {

		Invoke("ClickClose", 115f);

		NGUIFadeInOut.FadeIn(null, 1f, 0f);
		NGUIFadeInOut.RemoveLogo();

		AudioManager.Instance.StopMusic();

		string showTime = "0";//测试时间
		// Config 1244 can replace the default "0". The close button is hidden only when the value
		// is "0", the build is release, and PlotStarPass isn't "true".
		StaticConfig config = DataCache.getDtoByCls<StaticConfig>(1244);
		if(config != null)
		{
			showTime = config.value;
		}
		string overStar =  PlayerPrefs.GetString("PlotStarPass");
		if(showTime == "0" && Version.Release  && overStar != "true")
		{
			GameObject CloseButton = GameObject.Find("CloseButton");
			CloseButton.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void ClickClose ()
	{
		NGUIFadeInOut.FadeOut(onFinishFadeOut, I18nMessagesManager.gettext("公元前·一零四四年 夏至"), 1f, 0f);//公元前·一零四四年 夏至
		
		if(GameObject.Find("CloseButton") != null)
		{
			GameObject.Find("CloseButton").SetActive(false);
		}
		// Stops the 115 s timer so the close can't run twice, and marks the intro as passed so
		// later runs keep the close button visible.
		CancelInvoke("ClickClose");
		PlayerPrefs.SetString("PlotStarPass", "true");
	}
	
	void onFinishFadeOut()
	{
		ResourceLoader.LoadLevelAsync(SceneAfterLogin);
	}
}
