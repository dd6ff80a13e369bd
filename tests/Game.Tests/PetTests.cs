/*
 * Plays the game's pet screens end to end as xUnit facts, each entering the city as a fresh role
 * whose one starter pet is already first in the battle line. A test waits with Until on client
 * models such as PetCageModel, PlayerModel and PacketModel for server answers. It opens a pet tab
 * through OpenTab, clicks widgets by hierarchy path and asserts labels, tips and model state. Gm
 * adds pets, items, exp or gold through the developer test window, and most tests close that
 * module before opening a menu. The Find, Click and Text here hide the base helpers, so "UILayer/"
 * paths resolve only beneath the live UI layer.
 */
using System.Linq;
using com.obrevel.xy.modules.pet.dto;
using UnityEngine;
using Xunit;

// The pet jobs, played from the main city as a new role that chose its first pet.
public class PetTests : Play, System.IDisposable
{
	/// <summary>The main menu is closed as its close button closes it (it holds the one tab controller), then the session ends.</summary>
	void System.IDisposable.Dispose()
	{
		// The menu is closed and one 1/30 s frame ticked before the base Dispose ends the session,
		// so the close is processed while the session still runs.
		ProxyMainModule.Close();
		FrameLoop.Tick(1f / 30f);
		Dispose();
	}

	/// <summary>
	/// Both prefixes start with "UILayer/", so the Find below resolves them under the current UI
	/// layer rather than by a global name search.
	/// </summary>
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";

	/// <summary>The main UI's pet button, then the pet section's tab button (1..6: cage, properties, equipment, skills,
	/// tricks, lineup): the tab's content as the main menu puts it up.</summary>
	static GameObject OpenTab(string tabButton, string content)
	{
		// The cage pane is the content the menu shows first, so the wait below always runs; the
		// cage tab itself needs no extra click.
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/5/3_Pet");
		Until(() => Find(MENU + "ContentLocator/PetCageNavigatorContentPane(Clone)") != null);
		if (tabButton != "1TabButton_Tab_Pet_Cage") Click(MENU + "TabBar(Clone)/" + tabButton);
		Until(() => Find(MENU + "ContentLocator/" + content + "(Clone)") != null);
		// One 1/30 s frame is ticked after the content shows, and the pane is looked up again
		// rather than reused from the wait's lambda.
		FrameLoop.Tick(1f / 30f);
		return Find(MENU + "ContentLocator/" + content + "(Clone)");
	}

	/// <summary>An active object by its path under the game's own UI layer (a test run before may leave another root of
	/// that name).</summary>
	new static GameObject Find(string path)
	{
		// Only "UILayer/" paths are handled here: the prefix is cut and the rest is searched under
		// getUILayer()'s transform, so "UILayer/ConfirmWindow(Clone)/OkButton" becomes
		// "ConfirmWindow(Clone)/OkButton".
		if (!path.StartsWith("UILayer/")) return Play.Find(path);
		Transform t = LayerManager.Instance.getUILayer().transform.Find(path.Substring("UILayer/".Length));
		// Inactive objects count as absent, so Until(() => Find(...) == null) waits equally for a
		// window that hides or one that is destroyed.
		return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
	}

	/// <summary>
	/// Declared with new so that calls inside this class go through this Find; the object is looked
	/// up at click time, not kept.
	/// </summary>
	new static void Click(string path)
	{
		UICamera.Click(Find(path));
	}

	/// <summary>
	/// Dereferences the Find result, so it throws if the path is missing or inactive; callers wait
	/// for the object first.
	/// </summary>
	new static string Text(string path)
	{
		return Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>A tip showing the text on the UI layer.</summary>
	static bool Tipped(string text)
	{
		// GetComponentsInChildren without includeInactive sees only active labels; any active
		// label whose text matches exactly counts, not only tip windows.
		return LayerManager.Instance.getUILayer().GetComponentsInChildren<UILabel>().Any(l => l.text == text);
	}

	/// <summary>Waits for the infos the main UI asks one after another on entering the city (the pet draw's free draws among
	/// them: a draw screen opened before its answer loses its own answer to the chain's).</summary>
	static void EnteringInfosAsked()
	{
		// Private fields of BaseUIInfoManager are read by reflection; the wait ends once listIndex
		// reaches the last entry of _baseUIInfoList (Count - 1). If a field name is not found,
		// GetField gives null and GetValue throws inside the wait.
		System.Reflection.FieldInfo index = typeof(BaseUIInfoManager).GetField("listIndex", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		System.Reflection.FieldInfo list = typeof(BaseUIInfoManager).GetField("_baseUIInfoList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		Until(() => (int)index.GetValue(BaseUIInfoManager.Instance) == ((System.Collections.IList)list.GetValue(BaseUIInfoManager.Instance)).Count - 1);
	}

	static string Label(GameObject root, string path)
	{
		// A relative lookup under root with no active check; it throws if the child or its UILabel
		// is missing.
		return root.transform.Find(path).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Each fact passes its own first argument to EnterCity (pet1, pet2, ...) and a role name, then
	/// waits for the starter pet.
	/// </summary>
	[Fact]
	public void CageShowsTheChosenPetInTheLineupAndRefusesToReleaseIt()
	{
		EnterCity("pet1", "养妖人");
		// The && keeps CurrPet.id from being read until the cage holds exactly one pet.
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PlayerModel.Instance.isPetInBattleLineFirst(PetCageModel.Instance.CurrPet.id));
		PetDto pet = PetCageModel.Instance.CurrPet;
		// 101 is the starter pet's kind in every fact that checks it, and it is the cell suffix
		// and mount kind used later.
		Assert.Equal(101, pet.petId);
		Assert.True(PlayerModel.Instance.isPetInBattleLineFirst(pet.id));

		GameObject cage = OpenTab("1TabButton_Tab_Pet_Cage", "PetCageNavigatorContentPane");
		// The capacity label counts the one starter pet against a cage of 8.
		Assert.Equal("容量:1/8", Label(cage, "CapacityLabel"));
		// Single throws unless exactly one cell is active, which proves the cage lists the starter
		// pet and nothing else.
		PetTextureCell cell = cage.GetComponentsInChildren<PetTextureCell>().Single(c => c.gameObject.activeSelf);
		Assert.Contains("赤焰狐", cell.petName.text);
		// The sprite name marks the cell as being in the starting lineup.
		Assert.Equal("StartingA", cell.battleLineSprite.spriteName);

		// Selling the lineup pet is refused on the client: a tip shows and the sell pane stays
		// shut.
		UICamera.Click(cage.transform.Find("BtnPane/Table/SellButton").gameObject);
		Assert.True(Tipped("已上阵的妖灵无法炼魂"));
		Assert.False(cage.transform.Find("SellPane").gameObject.activeSelf);
	}

	[Fact]
	public void PropertyPaneShowsThePetsQualificationsAndProperties()
	{
		EnterCity("pet2", "御灵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PlayerModel.Instance.isPetInBattleLineFirst(PetCageModel.Instance.CurrPet.id));
		PetDto pet = PetCageModel.Instance.CurrPet;

		GameObject pane = OpenTab("2TabButton_Tab_Pet_Attribute", "PetPropertyNavigatorContentPane");
		Assert.Contains("赤焰狐", Label(pane, "PetNameLal"));
		// The property labels read base power from the DTO's initPower, so the expected text is
		// built from the same field.
		Assert.Equal("力量 " + pet.initPower, Label(pane, "BasePowerLal"));
		// The expected HP is computed with the client's own PetPropertyUtils, from the pet's
		// initEndurance with 1 as the level argument.
		Assert.Contains(PetPropertyUtils.maxHP(pet, PetPropertyUtils.basalProperty(pet.initEndurance, 1)).ToString(), Label(pane, "PetHpLal"));
		// A new grade-1 pet has 0 exp out of the 100 grade 1 needs, which the exp tests below also
		// rely on.
		Assert.Equal("0/100", Label(pane, "PetExpLal"));
	}

	[Fact]
	public void LineupMovesThePetToAnotherSlotAndKeepsTheFirstTeamFilled()
	{
		EnterCity("pet3", "排阵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PlayerModel.Instance.isPetInBattleLineFirst(PetCageModel.Instance.CurrPet.id));
		string id = PetCageModel.Instance.CurrPet.id;

		GameObject panel = OpenTab("6TabButton_Tab_Pet_Team", "PetLineUpInfoPanel");
		// The cells come in hierarchy order, so index 0 to 2 are the three slots that the "/3"
		// population labels count.
		PetLineupCell[] first = panel.transform.Find("First").GetComponentsInChildren<PetLineupCell>();
		PetLineupCell[] bench = panel.transform.Find("Bench").GetComponentsInChildren<PetLineupCell>();
		Assert.Equal("赤焰狐", first[0].nameLabel.text);
		// The first team holds one of three places, and the bench none.
		Assert.Equal("1/3", Label(panel, "FirstPopulationLabel"));
		Assert.Equal("0/3", Label(panel, "BenchPopulationLabel"));

		// the only pet to the bench: the first team may not be left empty
		UICamera.Click(first[0].gameObject);
		// Selecting a first-team cell and then a bench cell asks for a move; with one pet this
		// would empty the first team, so the tip is expected.
		UICamera.Click(bench[0].gameObject);
		Assert.True(Tipped("首发不能是空"));

		// the pet to the first team's last slot: the server keeps it there and tells the lineup back
		UICamera.Click(first[0].gameObject);
		// Selecting the pet again and then the third slot moves it; the wait reads the server's
		// lineup, whose position is zero-based, so first[2] is position 2.
		UICamera.Click(first[2].gameObject);
		Until(() => PlayerModel.Instance.getLineupDto().first.Count == 1 && PlayerModel.Instance.getLineupDto().first[0].position == 2);
		Assert.Equal(id, PlayerModel.Instance.getLineupDto().first[0].petDto.id);
		// The cell's label is checked after the model wait, so the panel has redrawn from the
		// lineup the server sent back.
		Assert.Equal("赤焰狐", first[2].nameLabel.text);
	}

	/// <summary>A GM command through the developer test window.</summary>
	static void Gm(string command)
	{
		const string TEST = "UILayer/TestModulePrefab(Clone)/";
		// The test button must be on the main UI before it can be clicked to open the window.
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn") != null);
		// The window is opened only when its command field is not active, so a window left open by
		// an earlier Gm call is reused.
		if (Find(TEST + "Command") == null) Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find(TEST + "Command") != null);
		Type(TEST + "Command", command);
		Click(TEST + "SubmitBtn");
	}

	[Fact]
	public void LineupPutsASecondPetInAnEmptySlotThroughThePetChooser()
	{
		EnterCity("pet8", "添阵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PlayerModel.Instance.isPetInBattleLineFirst(PetCageModel.Instance.CurrPet.id));
		// Adds pet kind 102 once; the count wait confirms the server's answer reached the cage
		// model.
		Gm("#add_pet 102 1");
		Until(() => PetCageModel.Instance.GetPetsCount() == 2);
		// The test window is closed by module path before the pet menu is opened.
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		PetDto second = PetCageModel.Instance.getPets().Single(d => d.petId == 102);

		GameObject panel = OpenTab("6TabButton_Tab_Pet_Team", "PetLineUpInfoPanel");
		PetLineupCell[] first = panel.transform.Find("First").GetComponentsInChildren<PetLineupCell>();
		// Clicking the empty second slot opens the pet chooser.
		UICamera.Click(first[1].gameObject);
		// the chooser lists the pets not in the lineup: the new one only
		const string CHOSE = "UILayer/PetChosePanel(Clone)/";
		Until(() => Find(CHOSE + "Panel/UIGrid") != null);
		// Chooser cells are named after the pet kind, so the missing 101 cell and the single page
		// show that lineup pets are left out.
		Assert.Equal("1/1", Text(CHOSE + "PageLabel"));
		Assert.Null(Find(CHOSE + "Panel/UIGrid/PetTextureCellPrefab_101"));
		Click(CHOSE + "Panel/UIGrid/PetTextureCellPrefab_102");
		Until(() => Find("UILayer/PetChosePanel(Clone)") == null);

		Until(() => PlayerModel.Instance.getLineupDto().first.Count == 2);
		// Position 1 is the slot first[1] stands for, and it must hold the new pet's id, not its
		// kind.
		Assert.Equal(second.id, PlayerModel.Instance.getLineupDto().first.Single(l => l.position == 1).petDto.id);
		Assert.Equal("碧水灵", first[1].nameLabel.text);
		Assert.Equal("2/3", Label(panel, "FirstPopulationLabel"));
	}

	[Fact]
	public void LineupRefusesADoublePetForTheLastFreeSlotAndKeepsTheTeam()
	{
		// Three pets are added here, 102 and 103 beside the starter, so one of them can be refused
		// for lack of room.
		EnterCity("pet17", "满阵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PlayerModel.Instance.isPetInBattleLineFirst(PetCageModel.Instance.CurrPet.id));
		Gm("#add_pet 102 1");
		Until(() => PetCageModel.Instance.GetPetsCount() == 2);
		Gm("#add_pet 103 1");
		Until(() => PetCageModel.Instance.GetPetsCount() == 3);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		PetDto second = PetCageModel.Instance.getPets().Single(d => d.petId == 102);

		GameObject panel = OpenTab("6TabButton_Tab_Pet_Team", "PetLineUpInfoPanel");
		PetLineupCell[] first = panel.transform.Find("First").GetComponentsInChildren<PetLineupCell>();
		const string CHOSE = "UILayer/PetChosePanel(Clone)/";
		UICamera.Click(first[1].gameObject);
		// The wait is on the 102 cell itself because the chooser fills its grid only after it
		// opens.
		Until(() => Find(CHOSE + "Panel/UIGrid/PetTextureCellPrefab_102") != null);
		Click(CHOSE + "Panel/UIGrid/PetTextureCellPrefab_102");
		Until(() => Find("UILayer/PetChosePanel(Clone)") == null);
		Until(() => PlayerModel.Instance.getLineupDto().first.Count == 2);
		// After 102 joins, two of three places are taken.
		Assert.Equal("2/3", Label(panel, "FirstPopulationLabel"));

		// one place left: the two-place 青岩龟 does not fit, and the team stays as it was
		UICamera.Click(first[2].gameObject);
		Until(() => Find(CHOSE + "Panel/UIGrid/PetTextureCellPrefab_103") != null);
		Click(CHOSE + "Panel/UIGrid/PetTextureCellPrefab_103");
		// 103 needs two places and only one is left (2 + 2 = 4 > 3), so the tip is waited for and
		// nothing changes.
		Until(() => Tipped("人口已满,不能在有妖灵上阵"));
		Assert.Equal("2/3", Label(panel, "FirstPopulationLabel"));
		Assert.Equal("碧水灵", first[1].nameLabel.text);
		// The server lineup still holds two pets, with 102 kept at position 1.
		Assert.Equal(2, PlayerModel.Instance.getLineupDto().first.Count);
		Assert.Equal(second.id, PlayerModel.Instance.getLineupDto().first.Single(l => l.position == 1).petDto.id);
	}

	/// <summary>The bag model listens for the bag's notifies from its first use on, on the link of that session: an earlier
	/// test's session left it on its own link, so it is put on this one (in a game run there is one link).</summary>
	static void BagListens()
	{
		// One flag set covers instance and static fields, so the same constant serves for the
		// static _instance and the instance fields.
		const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static;
		object manager = typeof(SocketManager).GetField("_instance", Any).GetValue(null);
		object socket = typeof(SocketManager).GetField("m_Socket", Any).GetValue(manager);
		// The current socket's processor list is scanned for a listener already bound to
		// PackItemNotify on this link.
		foreach (object p in (System.Collections.IEnumerable)typeof(XSocket).GetField("_processors", Any).GetValue(socket))
		{
			// The is test comes first because _processors may hold other types, and reading
			// _clsName from them would throw.
			if (p is BaseDtoExcuteListener && (System.Type)typeof(BaseDtoExcuteListener).GetField("_clsName", Any).GetValue(p) == typeof(cn.gecko.player.msg.PackItemNotify)) return;
		}
		// Registers PacketModel only when no listener was found, so a second call in the same
		// session adds no duplicate.
		ListenerRegister.regDtoExcuter(typeof(cn.gecko.player.msg.PackItemNotify), PacketModel.Instance);
	}

	[Fact]
	public void ExpPropFedFromThePropertyTabGradesThePetUp()
	{
		EnterCity("pet9", "喂养人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// BagListens runs before any Gm item command, since the PacketModel count waits depend on
		// the bag notify reaching it.
		BagListens();
		PetDto pet = PetCageModel.Instance.CurrPet;
		// The first visit runs with an empty bag to check the no-prop case before any item is
		// added.
		GameObject pane = OpenTab("2TabButton_Tab_Pet_Attribute", "PetPropertyNavigatorContentPane");
		UICamera.Click(pane.transform.Find("AddPetExpBtn").gameObject);
		const string EXP = "UILayer/PetExpPrefab(Clone)/";
		// no exp prop in the bag: said so, nothing to use
		Until(() => Find(EXP + "InfoPanel/InfoLabel") != null);
		Assert.Equal("您目前没有增加妖灵经验道具", Text(EXP + "InfoPanel/InfoLabel"));
		// With no exp prop, the use button is absent rather than just disabled.
		Assert.Null(Find(EXP + "UseBtn"));
		Click(EXP + "CloseBtn");
		// The menu is closed before Gm so that its button on the main UI is reachable, and the
		// pane is reopened afterwards.
		ProxyMainModule.Close();

		// Two props are added so that one use can be checked to leave one in the bag.
		Gm("#add_item 20501 2");
		Until(() => PacketModel.Instance.getPropNumByID(20501) == 2);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		pane = OpenTab("2TabButton_Tab_Pet_Attribute", "PetPropertyNavigatorContentPane");
		UICamera.Click(pane.transform.Find("AddPetExpBtn").gameObject);
		Until(() => Find(EXP + "UseBtn") != null);
		Click(EXP + "UseBtn");
		// 150 exp: grade 1's 100 and 50 into grade 2
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).grade == 2);
		Assert.Equal(50, PetCageModel.Instance.GetPetDto(pet.id).exp);
		Assert.True(Tipped("赤焰狐获得经验150"));
		Until(() => PacketModel.Instance.getPropNumByID(20501) == 1);
		// Grade 2 needs 400, so the label reads 50 of 400 once the pane redraws.
		Until(() => Label(pane, "PetExpLal") == "50/400");
	}

	[Fact]
	public void ExpPropsFeedingThePetToGradeThreePutUpTheLearnSkillIcon()
	{
		EnterCity("pet14", "服丹人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		BagListens();
		PetDto pet = PetCageModel.Instance.CurrPet;
		// Four props are needed: 4 x 150 = 600 = 100 (grade 1) + 400 (grade 2) + 100 into grade 3.
		Gm("#add_item 20501 4");
		Until(() => PacketModel.Instance.getPropNumByID(20501) == 4);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		GameObject pane = OpenTab("2TabButton_Tab_Pet_Attribute", "PetPropertyNavigatorContentPane");
		UICamera.Click(pane.transform.Find("AddPetExpBtn").gameObject);
		const string EXP = "UILayer/PetExpPrefab(Clone)/";
		// four props of 150: grade 1's 100, grade 2's 400 and 100 into grade 3
		for (int left = 3; left >= 0; left--)
		{
			// The use button's collider must be enabled again before the next click, so each use
			// waits for the previous one to settle.
			Until(() => Find(EXP + "UseBtn") != null && Find(EXP + "UseBtn").GetComponent<BoxCollider>().enabled);
			Click(EXP + "UseBtn");
			// left is the count expected after each use (3, 2, 1, 0); Until returns before the
			// loop changes left, so the lambda reads the value of this pass.
			Until(() => PacketModel.Instance.getPropNumByID(20501) == left);
		}
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).grade == 3);
		ProxyMainModule.Close();
		// The learn-skill guide button shows on the main UI once the menu is closed.
		Until(() => Find("UILayer/MainUI(Clone)/GuideUIAnchor/PetLearnSKillGuideButton(Clone)") != null);
	}

	/// <summary>Answers the confirm window if one asks (the game asks outside the first scene).</summary>
	static void Confirm()
	{
		GameObject ok = Find("UILayer/ConfirmWindow(Clone)/OkButton");
		// A missing window is not an error, so the same test runs whether or not the game asks.
		if (ok != null) UICamera.Click(ok);
	}

	[Fact]
	public void SkillTabLearnsTheFirstSkillWithinThePetsSkillPoints()
	{
		EnterCity("pet4", "习技人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PlayerModel.Instance.isPetInBattleLineFirst(PetCageModel.Instance.CurrPet.id));
		PetDto pet = PetCageModel.Instance.CurrPet;

		GameObject tab = OpenTab("4TabButton_Tab_Pet_Skill", "PetSkillInfo");
		// The remaining skill points, 2, are wrapped in a colour tag.
		Assert.Equal("[4bff39]2", Label(tab, "RemainSkillPointLbl"));
		Assert.Equal("[f8c460]火球[-]", Label(tab, "SkillName"));

		UICamera.Click(tab.transform.Find("LearnBtn").gameObject);
		Confirm();
		Until(() => Label(tab, "RemainSkillPointLbl") == "[4bff39]1");
		// pet is the DTO read before the tab opened, so this checks that the learn updated that
		// same object's first series.
		Assert.Equal(1, pet.petSkillDto.skillSeriesDtos[0].skillPoint);
		Assert.True(tab.GetComponentsInChildren<SkillItemInfo>().Single(i => i.skill != null && i.skill.name == "火球").skillIsLearn);

		// the next skill of the series needs two more points
		UICamera.Click(tab.GetComponentsInChildren<SkillItemInfo>().Single(i => i.skill != null && i.skill.name == "烈焰冲击").gameObject);
		UICamera.Click(tab.transform.Find("LearnBtn").gameObject);
		Assert.True(Tipped("您的剩余技能点不足"));
	}

	[Fact]
	public void TrickTabShowsThePetsTricks()
	{
		EnterCity("pet5", "观技人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);

		GameObject tab = OpenTab("5TabButton_Tab_Pet_Trick", "PetTrickContent");
		// The trick name carries its level after the colour-tagged name.
		Assert.Equal("[f8c460]狐火[-] Lv1", Label(tab, "TrickNameLbl"));
		Assert.Equal("攻击时有几率追加火焰伤害", Label(tab, "TrickExplainLal"));
	}

	[Fact]
	public void DrawGivesTheFreePetShownOnThePetGetScreenThenAsksForGold()
	{
		EnterCity("pet6", "召灵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// Waiting here keeps the draw screen from opening before the entering infos have all been
		// asked.
		EnteringInfosAsked();
		// the draw opens at grade 6
		Gm("#add_player_exp 5500");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 6 && Find(MAIN + "TopRightAnchor/Daily/PetDrawBtn") != null);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		const string DRAW = "UILayer/PetDrawEx2Prefab(Clone)/PetDrawPanel/";
		const string LV1 = DRAW + "DrawGroup/1_Lv1ButtonGroup/Lv1Button";
		Click(MAIN + "TopRightAnchor/Daily/PetDrawBtn");
		// A count ending in 1 means one free draw is left, and the level-1 draw costs 100.
		Until(() => Find(LV1 + "/Count") != null && Text(LV1 + "/Count").EndsWith("1"));
		Assert.Equal("100", Text(LV1 + "/Cost"));

		Click(LV1);
		Until(() => Find("UILayer/PetGetPrefab(Clone)/PetInfoGroup/NameLabel") != null);
		Assert.Equal(2, PetCageModel.Instance.GetPetsCount());
		// The drawn pet is found as the only one not in the battle line, since the starter is.
		PetDto drawn = PetCageModel.Instance.getPets().Single(d => !PlayerModel.Instance.isPetInBattleLine(d.id));
		Assert.Contains(drawn.name, Text("UILayer/PetGetPrefab(Clone)/PetInfoGroup/NameLabel"));
		// The count label empties once the free draw is used.
		Assert.Equal(string.Empty, Text(LV1 + "/Count"));
		Until(() => Find("UILayer/PetGetPrefab(Clone)") == null);

		// no free draw left and no gold: refused before asking, with the offer to pay
		Click(LV1);
		// The role has no gold, so the confirm offers a top-up; cancelling must leave the cage at
		// two pets.
		Assert.Equal("您的元宝不足，是否充值", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");
		Assert.Equal(2, PetCageModel.Instance.GetPetsCount());
		Click(DRAW + "CloseBtn");
		Until(() => Find("UILayer/PetDrawEx2Prefab(Clone)") == null);
	}

	[Fact]
	public void PaidDrawAsksBeforeSpendingGold()
	{
		EnterCity("pet16", "问金人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		EnteringInfosAsked();
		Gm("#add_player_exp 5500");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 6 && Find(MAIN + "TopRightAnchor/Daily/PetDrawBtn") != null);
		// 500 gold covers the 100 the paid draw costs.
		Gm("#add_gold 500");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 500);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		const string DRAW = "UILayer/PetDrawEx2Prefab(Clone)/PetDrawPanel/";
		const string LV1 = DRAW + "DrawGroup/1_Lv1ButtonGroup/Lv1Button";
		Click(MAIN + "TopRightAnchor/Daily/PetDrawBtn");
		Until(() => Find(LV1 + "/Count") != null && Text(LV1 + "/Count").EndsWith("1"));
		// the free draw first
		Click(LV1);
		Until(() => Find("UILayer/PetGetPrefab(Clone)/PetInfoGroup/NameLabel") != null);
		Until(() => Find("UILayer/PetGetPrefab(Clone)") == null);
		Assert.Equal(2, PetCageModel.Instance.GetPetsCount());

		// no free draw left: the gold draw asks first, and draws once confirmed
		Click(LV1);
		// The confirm shows before anything is spent: still two pets and 500 gold.
		Assert.NotNull(Find("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Assert.Equal("本次召唤需要消耗100元宝，是否确定？", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Assert.Equal(2, PetCageModel.Instance.GetPetsCount());
		Assert.Equal(500, PlayerModel.Instance.GetPlayer().wealth.gold);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => Find("UILayer/PetGetPrefab(Clone)/PetInfoGroup/NameLabel") != null);
		// Confirming draws a third pet; the gold left afterwards is not checked.
		Assert.Equal(3, PetCageModel.Instance.GetPetsCount());
		Until(() => Find("UILayer/PetGetPrefab(Clone)") == null);
		Click(DRAW + "CloseBtn");
		Until(() => Find("UILayer/PetDrawEx2Prefab(Clone)") == null);
	}

	[Fact]
	public void MountTabRidesTheOwnedPetAndLeavesTheOthersShut()
	{
		EnterCity("pet7", "骑灵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		const string PANE = "NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/PlayerPetMountContentPane(Clone)";
		// mounts open at grade 4
		Gm("#add_player_exp 1400");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 4);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		// The player menu is opened from the main UI's player button, and the mount tab is waited
		// for in its tab bar.
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Find(MENU + "TabBar(Clone)/3TabButton_Tab_Player_Mount") != null);
		// the kinds the role owns came with its first pet (the handbook's notify); the handbook model asks for them once a run
		// of the game, here a run holds several sessions: it asks again for this role's
		com.obrevel.xy.modules.DataList before = IllustrationManager.Instance.GetIllustrationModel().GetDataList();
		// Start runs again here, since a test run holds several sessions; before is compared by
		// reference, so the wait ends once a new DataList object replaces the old one.
		IllustrationManager.Instance.GetIllustrationModel().Start();
		Until(() => IllustrationManager.Instance.GetIllustrationModel().GetDataList() != before);
		// The model must report kind 101 as owned before the mount tab reads it.
		Until(() => IllustrationManager.Instance.GetIllustrationModel().hasPet(101));
		Click(MENU + "TabBar(Clone)/3TabButton_Tab_Player_Mount");
		Transform pane = null;
		// The lambda assigns pane, so once the wait ends pane holds the mount pane whose first
		// grid cell is active.
		Until(() => (pane = LayerManager.Instance.getUILayer().transform.Find(PANE)) != null && pane.Find("Page/Grid/1").gameObject.activeSelf);
		// the first mount (the cheapest of the lowest level) is the role's starter kind
		FrameLoop.Tick(1f / 30f);
		UICamera.Click(pane.Find("Page/Grid/1").gameObject);
		Until(() => Label(pane.gameObject, "rightContentAnchor/curPetInfoPan/NameLabel") == "赤焰狐");
		// Before riding, the button shows the purchase caption; after the confirm it must read the
		// dismount caption.
		Assert.Equal("购买", Label(pane.gameObject, "rightContentAnchor/curPetInfoPan/PetRidingButton/Label"));
		// a kind not owned can't be chosen
		Until(() => !pane.Find("Page/Grid/2").GetComponent<BoxCollider>().enabled);

		NavMeshAgent hero = WorldManager.Instance.GetHeroView().GetComponent<NavMeshAgent>();
		// The walking speed is taken before riding, so the speed rise shows that the hero has
		// mounted.
		float walk = hero.speed;
		UICamera.Click(pane.Find("rightContentAnchor/curPetInfoPan/PetRidingButton").gameObject);
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		Until(() => PetRidingModel.Instance.CurRidingPetID == 101);
		Assert.Equal("下坐骑", Label(pane.gameObject, "rightContentAnchor/curPetInfoPan/PetRidingButton/Label"));
		Assert.True(PetRidingModel.Instance.isOwnedMount(101));
		// in the world the hero rides it, at the mount's speed; the menu closed from this tab shows the world again
		Until(() => hero.speed > walk);
		Click(MENU + "ClosePanel/CloseButton");
		// The HUD path is not under "UILayer/", so it goes to the base lookup; both conditions
		// show that the menu is gone and the world is back.
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") == null && Find("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2") != null);
	}

	[Fact]
	public void EquipmentTabPutsTheBagsSwordOnThePetAndKeepsLockedPartsShut()
	{
		EnterCity("pet10", "配装人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		BagListens();
		// Item 21011 is the sword that the equipment test puts on the pet.
		Gm("#add_item 21011 1");
		Until(() => PacketModel.Instance.getPropNumByID(21011) == 1);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		PetDto pet = PetCageModel.Instance.CurrPet;

		GameObject tab = OpenTab("3TabButton_Tab_Pet_Equipment", "PetEquipmentInfoContent");
		// The second part's level label shows the grade it opens at, and clicking it brings only a
		// tip, no change window.
		Assert.Equal("Lv 10", Label(tab, "EquipmentBgPanel/Part_1/LvLbl"));
		// the second part opens at grade 10
		UICamera.Click(tab.transform.Find("EquipmentBgPanel/Part_1").gameObject);
		Assert.True(Tipped("需要达到 10 级才能开启"));
		Assert.Null(Find("UILayer/ChangeEquipContainer(Clone)"));

		// the weapon part lists the bag's weapons; the wooden sword is chosen and worn
		UICamera.Click(tab.transform.Find("EquipmentBgPanel/Part_0").gameObject);
		const string CHANGE = "UILayer/ChangeEquipContainer(Clone)/";
		Until(() => Find(CHANGE + "Left/Grid") != null);
		// Single requires exactly one bag cell holding item 21011 in the weapon list.
		ItemCell wood = Find(CHANGE + "Left/Grid").GetComponentsInChildren<ItemCell>().Single(c => c.dto.itemId == 21011);
		UICamera.Click(wood.gameObject);
		Assert.Contains("木剑", Text(CHANGE + "Right/DescLabel"));
		Click(CHANGE + "ButtonGroup/ChangeButton");
		// The server's answer gives the pet one equipment of id 21011.
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).equipmentDtos.Count == 1);
		Assert.Equal(21011, PetCageModel.Instance.GetPetDto(pet.id).equipmentDtos[0].equipmentId);
		// The worn cell is named after the item id under the weapon part, and the bag count drops
		// to zero.
		Until(() => tab.transform.Find("EquipmentBgPanel/Part_0/ItemCell_21011") != null && tab.transform.Find("EquipmentBgPanel/Part_0/ItemCell_21011").gameObject.activeSelf);
		Until(() => PacketModel.Instance.getPropNumByID(21011) == 0);
	}

	[Fact]
	public void ResetFromThePropertyTabTakesTheQualificationPropAndReplacesThePetsQualifications()
	{
		EnterCity("pet11", "洗练人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		BagListens();
		PetDto pet = PetCageModel.Instance.CurrPet;
		const string RESET = "UILayer/PetPropertyResetPane(Clone)/";
		GameObject pane = OpenTab("2TabButton_Tab_Pet_Attribute", "PetPropertyNavigatorContentPane");
		UICamera.Click(pane.transform.Find("ResetBtn").gameObject);
		Until(() => Find(RESET + "ShuffleBtn") != null);
		// The reset pane shows the current initPower after a colour-tagged caption.
		Assert.Equal("[549686]力量：[-]" + pet.initPower, Text(RESET + "PreInfo/Power"));
		// no qualification prop, and paying gold instead not chosen
		Click(RESET + "ShuffleBtn");
		// With no qualification prop, shuffling is refused with a tip that names the gold
		// alternative, which is not taken.
		Assert.True(Tipped("资质丹数量不足，可消耗30元宝代替"));
		Click(RESET + "CloseBtn");
		Until(() => Find(RESET + "ShuffleBtn") == null);
		ProxyMainModule.Close();

		// One prop is added so the shuffle can go ahead and use it.
		Gm("#add_item 24101 1");
		Until(() => PacketModel.Instance.getPropNumByID(24101) == 1);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		pane = OpenTab("2TabButton_Tab_Pet_Attribute", "PetPropertyNavigatorContentPane");
		UICamera.Click(pane.transform.Find("ResetBtn").gameObject);
		Until(() => Find(RESET + "ShuffleBtn") != null);
		Click(RESET + "ShuffleBtn");
		Until(() => Find(RESET + "VarContent/Power") != null);
		Until(() => PacketModel.Instance.getPropNumByID(24101) == 0);
		// Colour tags are stripped before parsing, so "[549686]95[-]" becomes "95"; int.Parse
		// throws if any other text is left.
		int power = int.Parse(System.Text.RegularExpressions.Regex.Replace(Text(RESET + "VarContent/Power"), @"\[[^\]]*\]", ""));
		// The shuffled power must fall between 90 and 110 inclusive.
		Assert.InRange(power, 90, 110);
		Click(RESET + "ReplaceBtn");
		// Replacing writes the shuffled power into the pet's initPower and hides the shuffle
		// result.
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).initPower == power && Find(RESET + "VarContent") == null);
		Assert.Equal("[549686]力量：[-]" + power, Text(RESET + "PreInfo/Power"));
	}

	[Fact]
	public void UnderstandFromTheSkillTabTeachesTheBooksSkillSeries()
	{
		EnterCity("pet12", "悟技人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		BagListens();
		PetDto pet = PetCageModel.Instance.CurrPet;
		const string STUDY = "UILayer/UnderstandPrefab(Clone)/";
		GameObject tab = OpenTab("4TabButton_Tab_Pet_Skill", "PetSkillInfo");
		UICamera.Click(tab.transform.Find("UnderstandBtn").gameObject);
		Until(() => Find(STUDY + "StudyBtn") != null);
		// no skill book to choose
		Until(() => Text(STUDY + "InfoPanel/InfoLabel") == "您目前没有技能书");
		Click(STUDY + "StudyBtn");
		Assert.True(Tipped("请选择技能书"));
		Click(STUDY + "CloseBtn");
		ProxyMainModule.Close();

		Gm("#add_item 24201 1");
		Until(() => PacketModel.Instance.getPropNumByID(24201) == 1);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		tab = OpenTab("4TabButton_Tab_Pet_Skill", "PetSkillInfo");
		UICamera.Click(tab.transform.Find("UnderstandBtn").gameObject);
		// The book cell is named after its item id, 24201.
		Until(() => Find(STUDY + "BookPanel/Grid/ItemCell_24201") != null);
		Click(STUDY + "BookPanel/Grid/ItemCell_24201");
		Assert.Contains("技能书·寒冰", Text(STUDY + "InfoPanel/InfoLabel"));
		Click(STUDY + "StudyBtn");
		Until(() => Find(STUDY + "StudyBtn") == null);
		Assert.True(Tipped("领悟成功"));
		// The book teaches skill series 3, which must now be among the pet's series.
		Assert.Contains(PetCageModel.Instance.GetPetDto(pet.id).petSkillDto.skillSeriesDtos, d => d.skillSeriesId == 3);
		Until(() => PacketModel.Instance.getPropNumByID(24201) == 0);
		// the tab shows the new series' button beside the two it had
		Until(() => tab.GetComponentsInChildren<SkillSeriesBtn>().Count(b => b.gameObject.activeSelf) == 3);
		Assert.Contains(tab.GetComponentsInChildren<SkillSeriesBtn>(), b => b.gameObject.activeSelf && b.skillSeriesDto.skillSeriesId == 3);
	}

	[Fact]
	public void MixFromTheCaveTakesBothPetsForTheChosenResult()
	{
		EnterCity("pet13", "合灵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		Gm("#add_pet 102 1");
		Until(() => PetCageModel.Instance.GetPetsCount() == 2);
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
		// Silver is recorded before mixing so the 200 cost can be checked afterwards.
		long silver = PlayerModel.Instance.GetPlayer().wealth.silver;

		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/1/0_Dongfu");
		Until(() => Find(MENU + "ContentLocator/DongfuContainer(Clone)/lldt_button") != null);
		Click(MENU + "ContentLocator/DongfuContainer(Clone)/lldt_button");
		const string MIX = "UILayer/PetMixPrefab(Clone)/PanelContainer/PetMixContentPane/";
		const string CHOSE = "UILayer/PetChosePanel(Clone)/Panel/UIGrid/";
		Until(() => Find(MIX + "bgGroup/PositiveSpriteBg") != null);
		// The positive slot takes the starter pet 101 and the negative slot the added 102, each
		// through the chooser.
		Click(MIX + "bgGroup/PositiveSpriteBg");
		Until(() => Find(CHOSE + "PetTextureCellPrefab_101") != null);
		// One frame is ticked between the cell appearing and the click.
		FrameLoop.Tick(1f / 30f);
		Click(CHOSE + "PetTextureCellPrefab_101");
		Until(() => Find("UILayer/PetChosePanel(Clone)") == null);
		Click(MIX + "bgGroup/NegativeSpriteBg");
		Until(() => Find(CHOSE + "PetTextureCellPrefab_102") != null);
		FrameLoop.Tick(1f / 30f);
		Click(CHOSE + "PetTextureCellPrefab_102");
		Until(() => Find("UILayer/PetChosePanel(Clone)") == null);
		// one result for each parent's race; the first is chosen, with its silver
		Until(() => Find(MIX + "PetPanel/PropertyLabel") != null && Text(MIX + "PetPanel/PropertyLabel").Contains("妖狐"));
		// Only result cells with data are counted; the names are sorted before comparing, so the
		// order on screen does not matter.
		Assert.Equal(new[] { "沧澜灵", "烈焰狐王" }, Find(MIX + "PetPanel/NewPetsGroup").GetComponentsInChildren<PetMixResultCell>().Where(c => c.getData() != null).Select(c => c.getData().name).OrderBy(n => n));
		Assert.Equal("200", Text(MIX + "PetPanel/CostLabel"));

		// no skill chosen to keep
		Click(MIX + "PetPanel/MixButton");
		Assert.True(Tipped("请选择技能"));
		// The first skill cell for series 3 is chosen as the skill to keep.
		UICamera.Click(Find(MIX + "SkillsGroup/UIGrid").GetComponentsInChildren<SkillCell>().First(c => c.getData() != null && c.getData().skillSeriesId == 3).gameObject);
		Click(MIX + "PetPanel/MixButton");
		// Both parents are used up, so the cage goes from two pets to one, the new kind 105.
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PetCageModel.Instance.getPets()[0].petId == 105);
		PetDto made = PetCageModel.Instance.getPets()[0];
		// The new pet keeps only the chosen series 3.
		Assert.Equal(new[] { 3 }, made.petSkillDto.skillSeriesDtos.Select(d => d.skillSeriesId));
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == silver - 200);
		// the new pet takes the first parent's lineup slot, and the pet-get screen shows it
		Assert.Equal(made.id, PlayerModel.Instance.getLineupDto().first.Single().petDto.id);
		Until(() => Find("UILayer/PetGetPrefab(Clone)/PetInfoGroup/NameLabel") != null);
		Assert.Contains("烈焰狐王", Text("UILayer/PetGetPrefab(Clone)/PetInfoGroup/NameLabel"));
	}
}
