/*
 * Drives the game client through missions in the main city. Each test enters with its own account,
 * accepts or submits missions through the manager, through an NPC's dialogue or through raw
 * service requests, and then waits with Until on the mission model, UI objects found by scene
 * path, the role's wealth and the guide pointer. Shared helpers open an NPC's dialogue, click
 * through its mission cell, and close the story tip window that a mission's story ends on.
 * PlotTests and QuestionTests use the same pattern for stories, a fight mission and quizzes, and
 * call MissionTests.FreshStories first when a story will play.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.services;
using Xunit;

// Group M: missions, as a new role meets them in the main city.
public class MissionTests : Play
{
	/// <summary>A new run of the game: its story player's timer, lost with the last test's world, is made again when the
	/// role enters.</summary>
	public static void FreshStories()
	{
		// Clears the private _storyPlayer of the SceneStoryManager singleton by reflection so that
		// entering the city builds a new one. Each test here that waits on a story calls it before
		// EnterCity.
		typeof(SceneStoryManager).GetField("_storyPlayer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(SceneStoryManager.Instance, null);
	}

	/// <summary>
	/// Every Find, Click and Text call takes a full scene path, so these roots are joined to child
	/// names. A renamed prefab or clone breaks every lookup under that root.
	/// </summary>
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string PANEL = "UILayer/SingleDailyMissionPanel(Clone)/";
	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";

	/// <summary>The NPC's unit in the world is reached by the hero: it opens its dialogue as on arrival.</summary>
	static void TalkTo(int npcId)
	{
		(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(npcId) as TriggerNpcUnit).DoTrigger();
		// Returns only once the dialogue shows a mission cell, so callers can read the cell's
		// labels at once.
		Until(() => Find(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/Sprite (missionCell)") != null);
	}

	/// <summary>The story a mission starts is watched to its tip window, which is closed.</summary>
	static void SeeStory(string title)
	{
		// Waits for both the close button and the wanted title, so a tip window with another title
		// showing at that moment does not let the call go on.
		Until(() => Find("UILayer/StoryTipWindow(Clone)/CloseBtn") != null && Text("UILayer/StoryTipWindow(Clone)/TitleLabel") == title);
		Click("UILayer/StoryTipWindow(Clone)/CloseBtn");
		// Leaving STORY mode marks the end of the story, so the caller's next clicks reach the
		// normal UI.
		Until(() => UIManager.Instance.UIMode != UIManager.UI_MODES.STORY);
	}

	/// <summary>Clicks the NPC's mission cell through its dialogue lines until the dialogue closes.</summary>
	static void ClickMissionThrough()
	{
		// Each click moves the dialogue on by one line. The cell vanishes when the dialogue
		// closes, which ends the loop. The loop runs for as long as the cell is found.
		while (Find(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/Sprite (missionCell)") != null)
		{
			Click(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/Sprite (missionCell)");
			// Advances one frame so the click is handled before the next Find.
			UnityEngine.FrameLoop.Tick(1f / 30f);
		}
	}

	static PlayerMissionDto Mine(int missionId)
	{
		// Gives null while the model has no entry for the id: before the mission list arrives, and
		// after the mission is submitted.
		return MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
	}

	[Fact]
	public void MissionListShowsWhatTheRoleMayAcceptThenAcceptedOnes()
	{
		FreshStories();
		EnterCity("m1", "任务一");
		Click(MAIN + "MissionGuideAnchor/MissionBtn/Button");
		// The tab of missions the role may accept exists only once the panel has built, so it is
		// waited for before the click.
		Until(() => Find(PANEL + "TabPanel/TabBar/2TabButton_Tab_Daily_AcceptAboutTask") != null);
		Click(PANEL + "TabPanel/TabBar/2TabButton_Tab_Daily_AcceptAboutTask");
		string item = PANEL + "ContentPanel/PlayerAcceptAboutMissionInfo(Clone)/Table/AcceptAboutItem(Clone)/";
		Until(() => Find(item + "MissionName") != null);
		Assert.Contains("初入主城", Text(item + "MissionName"));
		Assert.Contains("村长", Text(item + "NpcName"));
		Click(PANEL + "CloseBtn");
		// With nothing accepted yet, the count badge on the mission button is inactive.
		Assert.False(Find(MAIN + "MissionGuideAnchor/MissionBtn").transform.Find("MissionCount").gameObject.activeSelf);

		// Accepts with the dto the model already holds. The switch to the progress status is the
		// server's answer reaching the model.
		MissionManager.Instance.AcceptMission(Mine(1801001));
		Until(() => Mine(1801001).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		SeeStory("初入主城");
		Click(MAIN + "MissionGuideAnchor/MissionBtn/Button");
		string accepted = PANEL + "ContentPanel/PlayerMissionWorkInfo(Clone)/TaskPanel/PlayerAcceptedItem(Clone)/";
		Until(() => Find(accepted + "MainLabel") != null);
		Assert.Contains("初入主城", Text(accepted + "MainLabel"));
		// The reward is read from the moneyLabel of the item's PlayerAcceptedItem component. The
		// object is found by the item path without its trailing slash.
		Assert.Equal("200", Find(accepted.TrimEnd('/')).GetComponent<PlayerAcceptedItem>().moneyLabel.text);
		Click(PANEL + "CloseBtn");
		// The badge text is a colour markup prefix followed by the count of accepted missions,
		// here 1.
		Assert.Equal("[f33244]1", Find(MAIN + "MissionGuideAnchor/MissionBtn").transform.Find("MissionCount/Count").GetComponent<UILabel>().text);
	}

	[Fact]
	public void MissionBadgeShowsOnceAMissionIsAccepted()
	{
		FreshStories();
		EnterCity("m5", "任务五");
		// Mine is null until the mission list is in the model, so this wait must come before any
		// use of the dto.
		Until(() => Mine(1801001) != null);
		// The badge object is kept across the accept, so the same object is checked as it turns
		// active.
		UnityEngine.GameObject badge = Find(MAIN + "MissionGuideAnchor/MissionBtn").transform.Find("MissionCount").gameObject;
		Assert.False(badge.activeSelf);

		MissionManager.Instance.AcceptMission(Mine(1801001));
		Until(() => Mine(1801001).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		SeeStory("初入主城");
		Assert.True(badge.activeSelf);
		Assert.Equal("[f33244]1", badge.transform.Find("Count").GetComponent<UILabel>().text);
	}

	[Fact]
	public void AcceptAtNpcTalkAndSubmitGivesTheReward()
	{
		FreshStories();
		EnterCity("m2", "任务二");
		Until(() => Mine(1801001) != null);
		// The mission is accepted at NPC 1801 and later submitted at NPC 1802.
		TalkTo(1801);
		Assert.Equal("初入主城", Text(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/NameLabel"));
		ClickMissionThrough();
		Until(() => Mine(1801001).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		SeeStory("初入主城");
		// 100 exp short of grade 10, which the mission's exp reaches
		ServiceRequestAction.requestServer(GmService.execute("#add_player_exp 28400"));
		// Grade 9 confirms that the GM command's exp has reached the client before the submit.
		Until(() => PlayerModel.Instance.GetPlayer().grade == 9);

		TalkTo(1802);
		// Before the submit, the cell's state label shows the submittable mark.
		Assert.Equal("(可提交)", Text(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/StateLabel"));
		ClickMissionThrough();
		// grade 10 reached: its title is told at once
		Until(() => TipShown("获得新称号：【小有所成】"));
		// The reward shows in the model's silver first. The main UI label is checked only after
		// the next mission's story, and there it reads 1500.
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 1200);
		// A submitted mission leaves the model, so Mine returns null.
		Assert.Null(Mine(1801001));
		// The next mission of the line is accepted at once.
		Until(() => Mine(1801002) != null && Mine(1801002).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		SeeStory("药师的嘱托");
		Until(() => Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel") == "1500");
	}

	/// <summary>What the guide pointer points at, or null.</summary>
	static UnityEngine.GameObject Pointed()
	{
		// Returns null while no pointer is set, so an Until comparing with a found object keeps
		// waiting.
		if (!PointToGameObject.Instance.HasPointTo()) return null;
		// Reads the private _pointToObject of the pointer singleton by reflection.
		return typeof(PointToGameObject).GetField("_pointToObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(PointToGameObject.Instance) as UnityEngine.GameObject;
	}

	[Fact]
	public void GuidesPointAtTheTrackerOnAcceptAndAtMoreMissionsOnSubmit()
	{
		FreshStories();
		EnterCity("g1", "指引侠");
		Until(() => Mine(1801001) != null);
		TalkTo(1801);
		ClickMissionThrough();
		SeeStory("初入主城");
		// After the first accept, the guide points at the mission tracker anchor.
		Until(() => Pointed() == Find(MAIN + "MissionGuideAnchor"));

		TalkTo(1802);
		ClickMissionThrough();
		// Nothing else in hand when it is submitted: more missions are pointed at, then (the next one accepted in the same
		// answer) the next one's tracker; the first pointer may last less than a frame, so only the last is checked.
		Until(() => Mine(1801002) != null && Pointed() == Find(MAIN + "MissionGuideAnchor"));
		SeeStory("药师的嘱托");
	}

	/// <summary>The hero is within reach of the NPC's place in the world.</summary>
	static bool NearNpc(int npcId)
	{
		UnityEngine.Vector3 hero = WorldManager.Instance.GetHeroView().transform.position;
		UnityEngine.Vector3 npc = WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(npcId).GetUnitGO().transform.position;
		// Compares positions on the ground plane only, so height plays no part. Closer than 3
		// units counts as near.
		return UnityEngine.Vector3.Distance(new UnityEngine.Vector3(hero.x, 0, hero.z), new UnityEngine.Vector3(npc.x, 0, npc.z)) < 3;
	}

	[Fact]
	public void TrackerAndTrackButtonWalkToTheMissionsNpc()
	{
		FreshStories();
		EnterCity("m4", "任务四");
		Until(() => Mine(1801001) != null);
		MissionManager.Instance.AcceptMission(Mine(1801001));
		SeeStory("初入主城");
		Until(() => Pointed() == Find(MAIN + "MissionGuideAnchor"));
		// Clicking the tracker sets a path to the NPC of the accepted mission. The test expects
		// NPC 1802 and waits until the hero arrives there.
		Click(MAIN + "MissionGuideAnchor");
		Until(() => MissionGuidePathFinder.Instance.GetPathNpc() != null);
		Assert.Equal(1802, MissionGuidePathFinder.Instance.GetPathNpc().id);
		Until(() => NearNpc(1802));

		// The path is cleared first, so the walk away is not overridden and the later wait depends
		// only on the track button setting a new path.
		MissionGuidePathFinder.Instance.ClearNpcPath();
		WorldManager.Instance.GetHeroView().GetComponent<PlayerView>().WalkToPoint(new UnityEngine.Vector3(28, 0, 18));
		// This wait ends only because the point (28, 0, 18) lies within 3 units of NPC 1801.
		Until(() => NearNpc(1801));
		Click(MAIN + "MissionGuideAnchor/MissionBtn/Button");
		string accepted = PANEL + "ContentPanel/PlayerMissionWorkInfo(Clone)/TaskPanel/PlayerAcceptedItem(Clone)/";
		Until(() => Find(accepted + "TrackBtn") != null);
		Click(accepted + "TrackBtn");
		// The track button sets the same NPC path as the tracker, and the hero walks there again.
		Until(() => MissionGuidePathFinder.Instance.GetPathNpc() != null && NearNpc(1802));
		Assert.Equal(1802, MissionGuidePathFinder.Instance.GetPathNpc().id);
	}

	[Fact]
	public void MissionNotAcceptedCannotBeSubmitted()
	{
		EnterCity("m3", "任务三");
		Until(() => Mine(1801001) != null);
		string refused = null;
		// Only the error callback is given. It records the server's message for submitting a
		// mission the role never accepted.
		ServiceRequestAction.requestServer(MissionService.submit(1801001), string.Empty, null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("任务未接受", refused);
		ServiceRequestAction.requestServer(MissionService.accept(1801002), string.Empty, null, e => refused = e.message);
		// The variable still holds the first message, so this waits for the new text rather than
		// for non-null. Here 1801002 is refused because the mission before it is not done.
		Until(() => refused == "前置任务未完成");
	}
}

// Group M: the stories a mission starts.
public class PlotTests : Play
{
	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
	const string TIP = "UILayer/StoryTipWindow(Clone)/";

	static PlayerMissionDto Mine(int missionId)
	{
		return MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
	}

	/// <summary>
	/// Does in one step what MissionTests does with TalkTo and then ClickMissionThrough.
	/// </summary>
	static void AcceptOrSubmitAt(int npcId)
	{
		(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(npcId) as TriggerNpcUnit).DoTrigger();
		Until(() => Find(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/Sprite (missionCell)") != null);
		while (Find(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/Sprite (missionCell)") != null)
		{
			Click(DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/Sprite (missionCell)");
			UnityEngine.FrameLoop.Tick(1f / 30f);
		}
	}

	[Fact]
	public void AcceptedMissionPlaysItsStoryAndAPlotEndSubmitsAndAcceptsTheNext()
	{
		MissionTests.FreshStories();
		EnterCity("p1", "剧情一");
		Until(() => Mine(1801001) != null);
		AcceptOrSubmitAt(1801);
		// Accepting starts the mission's story, which puts up the movie mode screen and the black
		// screen.
		Until(() => Find("UILayer/MovieModeScreen(Clone)") != null && Find("UILayer/StoryBlackScreen(Clone)") != null);
		Until(() => Find(TIP + "CloseBtn") != null);
		Assert.Equal("初入主城", Text(TIP + "TitleLabel"));
		Click(TIP + "CloseBtn");
		// Once the tip is closed, the server records plot 18011 on the player and the movie screen
		// goes away.
		Until(() => PlayerModel.Instance.GetPlayer().playerPlots.Contains(18011) && Find("UILayer/MovieModeScreen(Clone)") == null);

		AcceptOrSubmitAt(1802);
		// The next mission's story ends by submitting it and accepting the one after.
		Until(() => Find(TIP + "CloseBtn") != null && Text(TIP + "TitleLabel") == "药师的嘱托");
		Click(TIP + "CloseBtn");
		// Closing the second story's tip submits 1801002 and accepts 1801003 with no further
		// dialogue.
		Until(() => Mine(1801003) != null && Mine(1801003).status == PlayerMissionDto.PlayerMissionStatus_Progress);
		Assert.Null(Mine(1801002));
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 1500);
	}

	[Fact]
	public void FightMissionIsReadyOnceItsMonsterIsBeaten()
	{
		MissionTests.FreshStories();
		EnterCity("p3", "剧情三");
		Until(() => Mine(1801001) != null);
		AcceptOrSubmitAt(1801);
		Until(() => Find(TIP + "CloseBtn") != null);
		Click(TIP + "CloseBtn");
		Until(() => UIManager.Instance.UIMode != UIManager.UI_MODES.STORY);
		AcceptOrSubmitAt(1802);
		Until(() => Find(TIP + "CloseBtn") != null && Text(TIP + "TitleLabel") == "药师的嘱托");
		Click(TIP + "CloseBtn");
		Until(() => Mine(1801003) != null && UIManager.Instance.UIMode != UIManager.UI_MODES.STORY);

		// The field monster the mission targets, met and beaten as the battle layer runs it.
		MonsterUnit monster = (MonsterUnit)WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(19001);
		// Meeting the field monster starts a battle.
		monster.Trigger();
		const string UI = "UILayer/BattleSceneUIPrefab(Clone)/";
		// Waits until the controller exists and the battle UI's button is up before any click.
		Until(() => BattleManager.Instance.GetBattleController() != null && Find(UI + "Anchor-Right/InstructionPanel/BattleButton") != null);
		BattleController bc = BattleManager.Instance.GetBattleController();
		// Plays rounds until the game report appears. Each round selects the first monster of the
		// player's side, skill 1, and then the first enemy.
		while (Find("UILayer/GameReportPrefab(Clone)") == null)
		{
			System.DateTime start = System.DateTime.UtcNow;
			// Waits up to 1.5 s of wall time so the round can end. The report may appear at any
			// point, so it is checked again before clicking.
			Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5) || Find("UILayer/GameReportPrefab(Clone)") != null);
			if (Find("UILayer/GameReportPrefab(Clone)") != null) break;
			Click("BattleLayer/BattleScene/BattleController/" + bc.GetMonsters(MonsterController.MonsterSide.Player, true)[0].name);
			// Five frames between clicks let each selection take effect.
			for (int i = 0; i < 5; i++) UnityEngine.FrameLoop.Tick(1f / 30f);
			Click(UI + "Anchor-Left_Center/SkillPanel/Skill1");
			for (int i = 0; i < 5; i++) UnityEngine.FrameLoop.Tick(1f / 30f);
			Click("BattleLayer/BattleScene/BattleController/" + bc.GetMonsters(MonsterController.MonsterSide.Enemy, true)[0].name);
			// BATTLE_READY means the next round can take orders, and the report means the battle
			// is over. Either one ends the round.
			Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/GameReportPrefab(Clone)") != null);
		}
		// The win makes the fight mission submittable.
		Until(() => Mine(1801003).status == PlayerMissionDto.PlayerMissionStatus_Submitable);
		// Waits for the battle to stop playing before talking to the NPC in the world.
		Until(() => !BattleManager.IsBattlePlaying());
		// Silver is taken here, so the reward is checked as a difference of 500.
		int silver = PlayerModel.Instance.GetPlayer().wealth.silver;
		AcceptOrSubmitAt(1802);
		Until(() => Mine(1801003) == null && PlayerModel.Instance.GetPlayer().wealth.silver == silver + 500);
		// The NPC has another mission (the quiz) to offer: its dialogue waits for it, and is closed.
		NPCDialogue.CloseDialogue();
	}

	[Fact]
	public void PlotEndIsRefusedBeforeThePlotIsSeen()
	{
		EnterCity("p2", "剧情二");
		Until(() => Mine(1801001) != null);
		string refused = null;
		// Ending plot 18012 before it has been seen is refused with the server's message.
		ServiceRequestAction.requestServer(PlotService.end(18012), string.Empty, null, e => refused = e.message);
		Until(() => refused != null);
		Assert.Equal("剧情未完成", refused);
	}
}

// Group M: the quiz a mission asks for, taken at its NPC.
public class QuestionTests : Play
{
	const string DIALOGUE = "UILayer/NpcDialogue(Clone)/Dialogue/";
	/// <summary>
	/// Points at the first cloned cell. Where several cells show, Cell picks one by name instead.
	/// </summary>
	const string CELL = DIALOGUE + "MissionCellAnchor/MissionCell(Clone)/";
	const string QUIZ = "UILayer/QuestionPrefab(Clone)/";

	static PlayerMissionDto Mine(int missionId)
	{
		return MissionManager.Instance.GetMinssionModel().GetPlayerMissionDto(missionId);
	}

	static void Talk(int npcId)
	{
		(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(npcId) as TriggerNpcUnit).DoTrigger();
		Until(() => Find(CELL + "Sprite (missionCell)") != null);
	}

	/// <summary>The NPC's mission cell of that mission, or null.</summary>
	static UnityEngine.GameObject Cell(string mission)
	{
		// Without a dialogue there is no anchor, so this returns null and Until keeps polling.
		UnityEngine.GameObject anchor = Find(DIALOGUE + "MissionCellAnchor");
		if (anchor == null) return null;
		foreach (UnityEngine.Transform cell in anchor.transform)
		{
			// Only active cells whose name label matches exactly count. The clickable sprite child
			// is returned.
			if (cell.gameObject.activeInHierarchy && cell.Find("NameLabel").GetComponent<UILabel>().text == mission) return cell.Find("Sprite (missionCell)").gameObject;
		}
		return null;
	}

	/// <summary>Clicks the mission's cell, then the one cell left through its dialogue lines until the dialogue closes.</summary>
	static void ClickThrough(string mission)
	{
		// The cell is clicked as an object because cells share one path and only their name labels
		// tell them apart.
		UICamera.Click(Cell(mission));
		UnityEngine.FrameLoop.Tick(1f / 30f);
		// After the chosen cell, the single cell left is clicked by path until the dialogue
		// closes.
		while (Find(CELL + "Sprite (missionCell)") != null)
		{
			Click(CELL + "Sprite (missionCell)");
			UnityEngine.FrameLoop.Tick(1f / 30f);
		}
	}

	static void SeeStory()
	{
		// Unlike MissionTests.SeeStory, this closes whichever tip window shows, with no title
		// check.
		Until(() => Find("UILayer/StoryTipWindow(Clone)/CloseBtn") != null);
		Click("UILayer/StoryTipWindow(Clone)/CloseBtn");
		Until(() => UIManager.Instance.UIMode != UIManager.UI_MODES.STORY);
	}

	[Fact]
	public void QuizMissionIsAnsweredAtItsNpcAndThenSubmitted()
	{
		MissionTests.FreshStories();
		EnterCity("q1", "答题侠");
		Until(() => Mine(1801001) != null);
		Talk(1801);
		ClickThrough("初入主城");
		SeeStory();
		Talk(1802);
		ClickThrough("初入主城");
		SeeStory();
		// The first mission done, the quiz mission is offered at the same NPC.
		Until(() => Mine(1801004) != null);
		Talk(1802);
		Until(() => Cell("药师考问") != null);
		ClickThrough("药师考问");
		Until(() => Mine(1801004).status == PlayerMissionDto.PlayerMissionStatus_Progress);

		Talk(1802);
		UnityEngine.GameObject quiz = null;
		// Picks the cell whose info label reads the start-quiz text. The last match wins, and quiz
		// stays null when none matches.
		foreach (UnityEngine.Transform cell in Find(DIALOGUE + "MissionCellAnchor").transform)
		{
			if (cell.Find("InfoLabel").GetComponent<UILabel>().text == "开始答题") quiz = cell.Find("Sprite (missionCell)").gameObject;
		}
		UICamera.Click(quiz);
		Until(() => Find(QUIZ + "QuestionLabel") != null);
		Assert.Equal("止血的草药是哪一种？", Text(QUIZ + "QuestionLabel"));
		// A wrong answer counts nothing and the question stays; a right one moves on.
		Click(QUIZ + "AnswerB");
		// Reads the controller's private _waiting flag by reflection. Once it is false, the wrong
		// answer has been handled, so the labels below show its result.
		Until(() => !(bool)typeof(QuestionController).GetField("_waiting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Find(QUIZ.TrimEnd('/')).GetComponent<QuestionController>()));
		Assert.Equal("止血的草药是哪一种？", Text(QUIZ + "QuestionLabel"));
		Assert.Equal("答对：0/2", Text(QUIZ + "ProgressLabel"));
		Click(QUIZ + "AnswerA");
		Until(() => Text(QUIZ + "QuestionLabel") == "主城的村长在城的哪一边？");
		Assert.Equal("答对：1/2", Text(QUIZ + "ProgressLabel"));
		Click(QUIZ + "AnswerB");
		Until(() => Mine(1801004).status == PlayerMissionDto.PlayerMissionStatus_Submitable);

		Talk(1802);
		Until(() => Cell("药师考问") != null);
		// The state label is a sibling of the sprite that Cell returns, so it is reached through
		// the parent.
		Assert.Equal("(可提交)", Cell("药师考问").transform.parent.Find("StateLabel").GetComponent<UILabel>().text);
		ClickThrough("药师考问");
		Until(() => Mine(1801004) == null);
	}
	/// <summary>The 镖头's quiz function opens its own quiz: a wrong answer counts nothing, a right one moves on.</summary>
	[Fact]
	public void EscortHeadQuizOpensFromItsFunction()
	{
		EnterCity("q2", "问答侠");
		(WorldManager.Instance.GetWorldView().GetNpcView().GetNpcUnit(17003) as TriggerNpcUnit).DoTrigger();
		UnityEngine.GameObject button = null;
		// The assignment inside the lambda keeps the found button for the click after the wait.
		Until(() => (button = FunctionButton("答题")) != null);
		UICamera.Click(button);
		Until(() => Find(QUIZ + "QuestionLabel") != null);
		Assert.Equal("走镖时要护送的是什么？", Text(QUIZ + "QuestionLabel"));
		Click(QUIZ + "AnswerB");
		Until(() => !(bool)typeof(QuestionController).GetField("_waiting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Find(QUIZ.TrimEnd('/')).GetComponent<QuestionController>()));
		Assert.Equal("答对：0/2", Text(QUIZ + "ProgressLabel"));
		Click(QUIZ + "AnswerA");
		Until(() => Text(QUIZ + "QuestionLabel") == "出城的传送门通往哪里？");
		Assert.Equal("答对：1/2", Text(QUIZ + "ProgressLabel"));
	}

	static UnityEngine.GameObject FunctionButton(string label)
	{
		// Scans the function cells for a Button child whose label text matches. It returns null
		// when the dialogue or a matching button is absent.
		UnityEngine.GameObject anchor = Find(DIALOGUE + "FunctionCellAnchor");
		if (anchor == null) return null;
		foreach (UnityEngine.Transform cell in anchor.transform)
		{
			UnityEngine.Transform b = cell.Find("Button");
			if (b != null && b.GetComponentInChildren<UILabel>().text == label) return b.gameObject;
		}
		return null;
	}
}
