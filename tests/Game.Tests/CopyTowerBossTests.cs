using Xunit;

// Group C through the game: the tower (entry view, a run, its ranking), the boss activity's check on entering the city.
public class CopyTowerBossTests : Play
{
	const string ENTRY = "UILayer/TowerEntryView(Clone)/";
	const string CHALLENGE = "UILayer/TowerChallengeView(Clone)/";

	/// <summary>The tower as the cave's tower button opens it.</summary>
	static void OpenTower()
	{
		TowerModel.Instance.OnClickTowerBtn();
		Until(() => Find(ENTRY + "RemainCountLbl") != null && Text(ENTRY + "RemainCountLbl") != "");
	}

	[Fact]
	public void TowerEntryStartsARunOnTheFirstFloorAndShowsTheRanking()
	{
		EnterCity("tower1", "塔上客");
		OpenTower();
		Assert.Equal("3", Text(ENTRY + "RemainCountLbl"));
		Assert.Equal("没有记录", Text(ENTRY + "HistoryTopLbl"));
		Click(ENTRY + "BeginChallengeBtn");
		Until(() => Find(CHALLENGE + "LeftTowerCountLbl") != null);
		Assert.Equal("第1层", Text(CHALLENGE + "RightTowerCountLbl"));
		Assert.Null(Find(CHALLENGE + "AutomaticBtn"));
		Click(CHALLENGE + "RankBtn");
		Until(() => Find("UILayer/TowerRankingListView(Clone)/NoRankLbl") != null && Text("UILayer/TowerRankingListView(Clone)/NoRankLbl") != "");
		Assert.Equal("暂时无人入榜", Text("UILayer/TowerRankingListView(Clone)/NoRankLbl"));
	}
}
