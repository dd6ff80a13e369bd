using UnityEngine;
using Xunit;

// Group A, activities and rewards: each job opened from where the game opens it, in a new role's main city.
public class ActivityTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string TIPS = "UILayer/ActivityTipsPanel(Clone)/Tips/";

	/// <summary>EnterCity, with the client's channel addresses (GameSetting.txt names port 8000) pointed at this test's
	/// server, which serves the channel pages too; the tips list the login screen asked for is asked again there.</summary>
	void EnterCityWithChannel(string account, string nickname)
	{
		StartClient();
		string port = System.Text.RegularExpressions.Regex.Match(((TextAsset)Resources.Load("Setting/ServerList", typeof(TextAsset))).text, "\"port\": (\\d+)").Groups[1].Value;
		foreach (System.Reflection.FieldInfo field in typeof(GameInfo).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
		{
			string url = field.GetValue(null) as string;
			if (url != null && url.Contains("127.0.0.1:8000")) field.SetValue(null, url.Replace("127.0.0.1:8000", "127.0.0.1:" + port));
		}
		ActivityTipsModel.Instance.UpdateActivityTipsList();
		LogIn(account);
		Assert.True(TryName(nickname));
		PickPetAndEnter();
	}

	[Fact]
	public void ActivityTipsListTheOperatorsTipsAndOpenOne()
	{
		EnterCityWithChannel("tips1", "云天行");
		Click(MAIN + "TopRightAnchor/ActivityGroup/activityTipsBtn");
		Until(() => Find(TIPS + "Grid") != null && Find(TIPS + "Grid").transform.childCount == 2);
		Click(TIPS + "Grid/ActivityTipsItem(Clone)");
		Until(() => Find("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/TitleLabel") != null);
		Assert.Equal("登录有礼", Text("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/TitleLabel"));
		Assert.Equal("活动期间登录游戏即可在活动界面领取银两。", Text("UILayer/ActivityTipsPanelPrefab(Clone)/Panel/ContentLabel"));
	}
}
