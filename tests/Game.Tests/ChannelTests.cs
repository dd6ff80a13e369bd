using UnityEngine;
using Xunit;

// Group K: a channel provider set up as a channel build sets it up, its calls going to the native side (the engine's
// Android bridge stand-in, which signs nobody in and pays nothing); and the SNS share, which goes there too.
public class ChannelTests : Play, IServiceProviderCallback
{
	int _paid;

	public void OnInitSuccess() { }
	public void OnLoginSuccess(string sid, string uid) { }
	public void OnLoginError() { }
	public void OnLoginCancle() { }
	public void OnLogout() { }
	public void OnPaySuccess() { _paid++; }
	public void OnPayError() { }
	public void OnPayCancle() { }

	[Fact]
	public void ProviderSignsInThroughItsSdkAndAChargeGrantsNothing()
	{
		EnterCity("channel", "渠道客");
		int gold = PlayerModel.Instance.GetPlayer().wealth.gold;
		AndroidJavaObject.Calls.Clear();
		ServiceProviderManager.Setup(new MiServiceProvider());
		try
		{
			ServiceProviderManager.Init(this);
			ServiceProviderManager.Login();
			ServiceProviderManager.Logout();
			ServiceProviderManager.Charge(6, "1");
			Until(() => true);
			Assert.Same(this, Find("Main Camera").GetComponent<MiCallbackMessage>().callback);
			Assert.Equal(new[] { "miInit", "miLogin", "miLogout", "miPay" }, AndroidJavaObject.Calls.ConvertAll(c => c.Substring(c.LastIndexOf('.') + 1)));
			Assert.Equal(0, _paid);
			Assert.Equal(gold, PlayerModel.Instance.GetPlayer().wealth.gold);
		}
		finally
		{
			ServiceProviderManager.Setup(null);
		}

		Until(() => SocialFileModel.SocialFile != null);
		AndroidJavaObject.Calls.Clear();
		SNSShare.SimpleShare(SNSShareController.GOT_PET, "一阶小火龙", null);
		Assert.Equal(new[] { "com.obrevel.unity3d.umeng.UmengShareContent.openUmengShare" }, AndroidJavaObject.Calls);
	}

	// K1 share: the pet-get screen after a draw shows the share button; a click sends the social file's share of the drawn
	// pet through the Android bridge.
	[Fact]
	public void PetGetShareButtonSendsTheShare()
	{
		const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
		const string TEST = "UILayer/TestModulePrefab(Clone)/";
		const string LV1 = "UILayer/PetDrawEx2Prefab(Clone)/PetDrawPanel/DrawGroup/1_Lv1ButtonGroup/Lv1Button";
		EnterCity("share", "分享客");
		Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find(TEST + "Command") != null);
		Type(TEST + "Command", "#add_player_exp 5500");
		Click(TEST + "SubmitBtn");
		Until(() => Find(MAIN + "TopRightAnchor/Daily/PetDrawBtn") != null);
		Click(TEST + "CloseBtn");
		Click(MAIN + "TopRightAnchor/Daily/PetDrawBtn");
		Until(() => Find(LV1 + "/Count") != null && Text(LV1 + "/Count").EndsWith("1"));
		Click(LV1);
		Until(() => Find("UILayer/PetGetPrefab(Clone)/SNSShare") != null);

		AndroidJavaObject.Calls.Clear();
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetOut(log);
		try
		{
			Click("UILayer/PetGetPrefab(Clone)/SNSShare");
		}
		finally
		{
			System.Console.SetOut(console);
		}
		Assert.Equal(new[] { "com.obrevel.unity3d.umeng.UmengShareContent.openUmengShare" }, AndroidJavaObject.Calls);
		Assert.Contains("我在" + GameInfo.GameName + "中得到了", log.ToString());
		Assert.DoesNotContain("{N}", log.ToString());
	}
}
