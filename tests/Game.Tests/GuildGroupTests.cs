using UnityEngine;
using Xunit;

// Group G through the game as the start joins it: the guild steward's functions (create, the guild list and applying),
// the guild tabs of the main menu.
public class GuildGroupTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string TEST = "UILayer/TestModulePrefab(Clone)/";
	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
	const string CREATE = "UILayer/GuildCreateModulePrefab(Clone)/";
	const string RANK = "UILayer/GuildRankModulePrefab(Clone)/";

	static void Gm(string command)
	{
		if (Find(TEST + "Command") == null) Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Enter(TEST + "Command", command);
		Click(TEST + "SubmitBtn");
	}

	static bool TipShown(string text)
	{
		foreach (Transform t in Find("UILayer").GetComponentsInChildren<Transform>())
		{
			UILabel label = t.GetComponent<UILabel>();
			if (t.name == "TipLabelPrefab(Clone)" && label != null && label.text.StartsWith(text)) return true;
		}
		return false;
	}

	/// <summary>Clears the input, then types text into it.</summary>
	static void Enter(string path, string text)
	{
		Find(path).GetComponent<UIInput>().text = "";
		Type(path, text);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>Taps the guild steward (Npc 17002) and clicks his n-th function (1 guild, 2 guild ranking).</summary>
	static void StewardFunction(int n)
	{
		Until(() => !UIManager.UILOCK);
		Until(() => Text(MAIN + "TopRightAnchor/PositionLabel") != "");
		Input.mousePosition = LayerManager.Instance.getWorldCamera().WorldToScreenPoint(new Vector3(28f, 0f, 22f));
		Input.SetMouseButton(0, true);
		FrameLoop.Tick(1f / 30f);
		Input.SetMouseButton(0, false);
		FrameLoop.Tick(1f / 30f);
		Until(() => Find(DIALOGUE + "FunctionCellAnchor") != null && Find(DIALOGUE + "FunctionCellAnchor").transform.childCount >= n);
		Assert.Equal("帮会总管", Text(DIALOGUE + "NameLabel"));
		UICamera.Click(Find(DIALOGUE + "FunctionCellAnchor").transform.GetChild(n - 1).Find("Button").gameObject);
		Frames(5);
	}

	/// <summary>A role past the create grade, with the silver the guild costs, that has created the guild name.</summary>
	protected void CreateGuild(string account, string nickname, string guild)
	{
		EnterCity(account, nickname);
		Gm("#add_player_exp 200000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10);
		Gm("#add_silver 20000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10 && PlayerModel.Instance.GetWealth().silver >= 10000);
		Click(TEST + "CloseBtn");
		StewardFunction(1);
		Until(() => Find(CREATE + "NameInput") != null);
		Enter(CREATE + "NameInput", guild);
		Click(CREATE + "CreateBtn");
		Until(() => PlayerModel.Instance.hasGuild());
	}

	// G1: the steward's guild function is refused below the create grade; past it the create screen shows the cost, a name
	// of one character is refused, a good one founds the guild (the silver taken, the role its leader).
	[Fact]
	public void StewardCreatesGuildForItsCost()
	{
		EnterCity("g1create", "帮主甲");
		StewardFunction(1);
		Until(() => TipShown("10级才可以创建帮会"));
		Assert.Null(Find(CREATE + "NameInput"));

		Gm("#add_player_exp 200000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10);
		Gm("#add_silver 20000");
		Until(() => PlayerModel.Instance.GetWealth().silver == 21000);
		Click(TEST + "CloseBtn");
		StewardFunction(1);
		Until(() => Find(CREATE + "ConditionLabel") != null);
		Assert.Equal("铜贝 x10000", Text(CREATE + "ConditionLabel"));
		Enter(CREATE + "NameInput", "帮");
		Click(CREATE + "CreateBtn");
		Until(() => TipShown("只能是4-8个字符"));

		Enter(CREATE + "NameInput", "天下会");
		Click(CREATE + "CreateBtn");
		Until(() => Find(CREATE + "NameInput") == null);
		Assert.True(TipShown("成功创建帮会"));
		Assert.Equal("天下会", PlayerModel.Instance.getGuildName());
		Until(() => PlayerModel.Instance.GetWealth().silver == 11000);
		GameServer.PlayerState p = GameServer.GameServerStub.PlayerOnline("帮主甲");
		Assert.Equal(11000, p.silver);
		Assert.Equal(PlayerModel.Instance.getGuildId(), p.guildId);
	}

	// G1: the steward's guild ranking lists the server's guilds; applying to one marks it applied, and the server keeps
	// the application.
	[Fact]
	public void GuildListAppliesToAGuild()
	{
		EnterCity("g1apply", "投帮乙");
		StewardFunction(2);
		Until(() => Find(RANK + "ScrollView/Grid") != null && Find(RANK + "ScrollView/Grid").transform.childCount == 20);
		Transform cell = Find(RANK + "ScrollView/Grid").transform.GetChild(1);
		Until(() => cell.gameObject.activeSelf);
		Assert.Equal("逍遥阁", cell.Find("NameLabel").GetComponent<UILabel>().text);
		Assert.Equal("2/20", cell.Find("CountLabel").GetComponent<UILabel>().text);
		Assert.Equal("申请", cell.Find("ApplyBtn/Label").GetComponent<UILabel>().text);

		UICamera.Click(cell.Find("ApplyBtn").gameObject);
		Until(() => cell.Find("ApplyBtn/Label").GetComponent<UILabel>().text == "已申请");
		Assert.True(TipShown("您成功申请加入逍遥阁"));
		Assert.False(cell.Find("ApplyBtn").GetComponent<BoxCollider>().enabled);
	}
}
