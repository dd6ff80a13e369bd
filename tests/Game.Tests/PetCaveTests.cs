/*
 * Drives the pet handbook, the cave's growth holes and god altar, and the guide pointers through
 * the live UI, one role per test created by EnterCity under its own name. Each test raises grade,
 * items or gold through the in-game command panel (Gm, then CloseGm), clicks widgets by hierarchy
 * path and waits with Until before asserting. Assertions check label text, client models such as
 * PetCageModel and PlayerModel, and the server stub's role state. Find, Text and Tipped resolve
 * and read objects under the UI layer, and Pointer and PointsAt read the guide tip. Dispose runs
 * after every test.
 */
using System.Linq;
using com.obrevel.xy.modules.pet.dto;
using UnityEngine;
using Xunit;

// The pet handbook, its pedigree, the cave's Lingxi Beidou and god altar, and the pet guides, played from the main city
// as a new role that chose its first pet.
public class PetCaveTests : Play, System.IDisposable
{
	void System.IDisposable.Dispose()
	{
		// Closing the main module first, then letting one 1/30 s frame pass, lets the close take
		// effect before the inherited Play cleanup runs.
		ProxyMainModule.Close();
		FrameLoop.Tick(1f / 30f);
		// With an explicit interface implementation, this simple name binds to the Dispose that
		// Play provides, not back to this method.
		Dispose();
	}

	/// <summary>
	/// Path prefixes joined below; every path starting with "UILayer/" is resolved by the Find
	/// below, relative to the game's UI layer.
	/// </summary>
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string GUIDE = "UILayer/MainUI(Clone)/GuideUIAnchor/";
	const string MENU = MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/";
	const string BOOK = "UILayer/PetHandBookContainer(Clone)/";
	const string CAVE = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/";
	const string LXBD = "UILayer/LingxiBeidouContainer(Clone)/";

	/// <summary>An active object by its path under the game's own UI layer (a test run before may leave another root of
	/// that name).</summary>
	new static GameObject Find(string path)
	{
		// Paths outside the UI layer fall through to Play.Find unchanged.
		if (!path.StartsWith("UILayer/")) return Play.Find(path);
		// The prefix is stripped, so "UILayer/PetHandBookContainer(Clone)/ReceivedLabel" is looked
		// up as "PetHandBookContainer(Clone)/ReceivedLabel" under the layer's transform.
		Transform t = LayerManager.Instance.getUILayer().transform.Find(path.Substring("UILayer/".Length));
		// Transform.Find also returns inactive children, so an object that exists but is hidden
		// counts as absent; tests rely on this null to detect closed windows.
		return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
	}

	new static void Click(string path)
	{
		UICamera.Click(Find(path));
	}

	/// <summary>The object the guide's pointer points at, or null.</summary>
	static GameObject Pointed()
	{
		// The pointer's target sits in a non-public instance field, so it is read by reflection;
		// the as-cast yields null if the field holds anything other than a GameObject.
		if (!PointToGameObject.Instance.HasPointTo()) return null;
		return typeof(PointToGameObject).GetField("_pointToObject", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(PointToGameObject.Instance) as GameObject;
	}

	new static string Text(string path)
	{
		// Find returns null for a missing or inactive path, and calling GetComponent on it then
		// throws, which is why callers first wait for the object with Until.
		return Find(path).GetComponent<UILabel>().text;
	}

	static bool Tipped(string text)
	{
		// GetComponentsInChildren skips inactive labels by default, so only a visible tip can
		// match, and the text must be exactly equal.
		return LayerManager.Instance.getUILayer().GetComponentsInChildren<UILabel>().Any(l => l.text == text);
	}

	static void Gm(string command)
	{
		const string TEST = "UILayer/TestModulePrefab(Clone)/";
		// The command panel is reached through the test button on the player pane, which may not
		// exist until the main UI is built.
		Until(() => Find(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn") != null);
		// A second Gm call while the panel is still open finds the command field and does not
		// click the button again.
		if (Find(TEST + "Command") == null) Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find(TEST + "Command") != null);
		Type(TEST + "Command", command);
		// Submitting does not wait for the command's effect; each caller follows with Until on the
		// model value it expects.
		Click(TEST + "SubmitBtn");
	}

	static void CloseGm()
	{
		// Closing by prefab path removes the panel so its widgets do not cover the UI the test
		// clicks next.
		ModuleManager.Instance.CloseModule("Prefabs/Module/TestModule/TestModulePrefab");
	}

	/// <summary>The handbook model asks for the kinds once a run of the game; a run here may hold several sessions: it asks
	/// again for this role's.</summary>
	static void IllustrationsAsked()
	{
		// The current list is captured so the wait below can tell when Start has delivered a new
		// one.
		com.obrevel.xy.modules.DataList before = IllustrationManager.Instance.GetIllustrationModel().GetDataList();
		IllustrationManager.Instance.GetIllustrationModel().Start();
		// Compared with != against the captured value, so the wait ends once GetDataList returns a
		// different one.
		Until(() => IllustrationManager.Instance.GetIllustrationModel().GetDataList() != before);
	}

	static GameServer.PlayerState Role()
	{
		// The server stub's state for the online player whose nickname matches this client's role,
		// used to check what the server itself recorded.
		return GameServer.GameServerStub.PlayerOnline(PlayerModel.Instance.GetPlayer().nickname);
	}

	[Fact]
	public void HandbookSummonsAnUnlockedKindWithItsCallPropsAndShowsItsPedigree()
	{
		EnterCity("cave1", "图鉴人");
		// EnterCity returns before the starter pet arrives; one pet in the cage marks the role as
		// ready.
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// 150 exp takes the new role to grade 2, the grade that opens the handbook.
		Gm("#add_player_exp 150");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 2);
		// Three of item 20591, the count the summon confirmation below says it will consume.
		Gm("#add_item 20591 3");
		Until(() => PacketModel.Instance.getPropNumByID(20591) == 3);
		CloseGm();
		// Refreshed here because the model would otherwise keep a data list fetched for a previous
		// session in the same run.
		IllustrationsAsked();

		// the handbook opens at grade 2: its button shows and the guide points at it
		Until(() => Find("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel") != null);
		Assert.Equal("查看妖灵图鉴", Text("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel"));
		Click(MENU + "2/Illustrations");
		// ReceivedLabel appearing marks the handbook as built.
		Until(() => Find(BOOK + "ReceivedLabel") != null);
		// the starter kind received (九尾灵狐, unlocked at grade 1, is not); 紫电貂 not met: its cell can't be chosen
		Assert.StartsWith("1 / ", Text(BOOK + "ReceivedLabel"));
		PetHandBookItem[] items = null;
		// The array is reassigned on each poll, so after the wait items holds the fetch that
		// contained kind 2501.
		Until(() => (items = Find(BOOK + "PetPage/Grid").GetComponentsInChildren<PetHandBookItem>()).Any(i => i.PetId == 2501));
		Assert.True(items.Single(i => i.PetId == 101).HasOwned);
		Assert.False(items.Single(i => i.PetId == 104).HasMet);
		// One 1/30 s frame passes between the grid filling and the click on the cell.
		FrameLoop.Tick(1f / 30f);
		UICamera.Click(items.Single(i => i.PetId == 2501).gameObject);
		Assert.Equal("九尾灵狐", Text(BOOK + "PetInfo/NameLabel"));

		// its haunt is the city the hero stands in
		Click(BOOK + "PetInfo/PathFindButton");
		Assert.True(Tipped("当前已在妖灵出没地图"));

		Click(BOOK + "PetInfo/GetPetButton");
		Assert.Equal("确定消耗3个灵狐召唤符，召唤九尾灵狐吗？", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		// The cage reaching two pets shows the summon went through; the new pet is second in
		// getPets.
		Until(() => PetCageModel.Instance.GetPetsCount() == 2);
		Assert.Equal(2501, PetCageModel.Instance.getPets()[1].petId);
		// All three items are consumed: 3 held, 3 spent, 0 left.
		Until(() => PacketModel.Instance.getPropNumByID(20591) == 0);
		// The server's own record must also list both pets, not just the client cage.
		Assert.Equal(2, Role().pets.Count);

		// the pedigree: its parents known, since the kind is owned
		Click(BOOK + "PetInfo/PedigreeButton");
		// Parent names carry colour markup, so the match includes the [ffc947] and [-] tags.
		Until(() => Find("UILayer/PedigreeContainer(Clone)/Parent1/Name") != null && Text("UILayer/PedigreeContainer(Clone)/Parent1/Name") == "[ffc947]赤焰狐[-]");
		// A label alpha of 1 means the second parent is drawn fully opaque.
		Assert.Equal(1f, Find("UILayer/PedigreeContainer(Clone)/Parent2/Name").GetComponent<UILabel>().alpha);
		Click("UILayer/PedigreeContainer(Clone)/CloseButton");
		Click(BOOK + "CloseButton");
		// The handbook's closing is confirmed by its label going inactive, so the next test starts
		// without it.
		Until(() => Find(BOOK + "ReceivedLabel") == null);
	}

	/// <summary>The cave tab of the main menu, from the function menu.</summary>
	static void OpenCave()
	{
		Click(MENU + "1/0_Dongfu");
		// The cave's growth-hole button appearing marks the cave tab as loaded.
		Until(() => Find(CAVE + "lxbd_button") != null);
	}

	[Fact]
	public void LingxiBeidouGrowsThePetInTheOpenHoleAndRefusesToOpenOneWithoutGold()
	{
		EnterCity("cave2", "北斗人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// The pet's id is kept so its grade and intimacy can be read from the cage after growth.
		PetDto pet = PetCageModel.Instance.CurrPet;
		OpenCave();
		Click(CAVE + "lxbd_button");
		// Hole 1 starts open and full of aura; hole 2 still shows the open prompt.
		Until(() => Find(LXBD + "Hole1/StatusLabel") != null && Text(LXBD + "Hole1/StatusLabel") == "灵气充沛");
		Assert.Equal("点击开启", Text(LXBD + "Hole2/StatusLabel"));

		// the next hole costs 100 gold: the server refuses
		Click(LXBD + "Hole2");
		Assert.Equal("开启开阳需要消耗100元宝, 是否确认开启?", Text("UILayer/ConfirmWindow(Clone)/InfoLabel"));
		Click("UILayer/ConfirmWindow(Clone)/OkButton");
		// The new role has no gold, so the server answers with the not-enough-gold tip.
		Until(() => Tipped("元宝不足"));
		// The refusal leaves no entry under key 7 in the server's growth holes.
		Assert.False(Role().growthHoles.ContainsKey(7));

		// the open hole: the pet, the free tool: twelve ticks of exp, grade 1's ten each then grade 2's twenty
		Click(LXBD + "Hole1");
		Until(() => Find("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101") != null);
		Click("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101");
		const string PET = "UILayer/LingxiBeidouPetContainer(Clone)/";
		// With the free tool the preview totals 140 exp: ten ticks of 10 give 100, and two of 20
		// give 40.
		Until(() => Find(PET + "ExpUpLabel") != null && Text(PET + "ExpUpLabel") == "妖灵经验增加 140");
		Assert.Equal("Lv 2", Text(PET + "ToLevelLabel"));
		Click(PET + "ToolParent/ConfirmButton");
		Until(() => Tipped("赤焰狐获得140经验，10亲密度"));
		// 140 exp lifts the pet from grade 1 to 2, and the same confirmation adds 10 intimacy.
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).grade == 2);
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).intimate == 10);
		Until(() => Text(LXBD + "Hole1/StatusLabel").StartsWith("[549686]灵气补充中"));
		// After use, hole 1 shows its refill status and the manager holds a cooldown under 8.
		Assert.True(LingxiBeidouManager.Instance.IsCoolDownExist(8));
		Click(LXBD + "CloseButton");
		Until(() => Find(LXBD + "CloseButton") == null);
	}

	[Fact]
	public void AuraRefilledWhileTheScreenIsShutPutsUpTheLingxiIconWhichOpensIt()
	{
		EnterCity("cave7", "聚灵人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		OpenCave();
		Click(CAVE + "lxbd_button");
		Until(() => Find(LXBD + "Hole1/StatusLabel") != null && Text(LXBD + "Hole1/StatusLabel") == "灵气充沛");
		Click(LXBD + "Hole1");
		Until(() => Find("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101") != null);
		Click("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101");
		Until(() => Find("UILayer/LingxiBeidouPetContainer(Clone)/ExpUpLabel") != null);
		// One frame passes before the confirm button is clicked.
		FrameLoop.Tick(1f / 30f);
		Click("UILayer/LingxiBeidouPetContainer(Clone)/ToolParent/ConfirmButton");
		Until(() => LingxiBeidouManager.Instance.IsCoolDownExist(8));
		Click(LXBD + "CloseButton");
		Until(() => Find(LXBD + "CloseButton") == null);
		// Right after the aura is used the refill icon is absent, so its later appearance comes
		// from the refill.
		Assert.Null(Find(GUIDE + "GuideLingxi(Clone)"));

		// an hour later the aura is full again
		FrameLoop.Tick(3601f);
		Until(() => Find(GUIDE + "GuideLingxi(Clone)") != null);
		Click(GUIDE + "GuideLingxi(Clone)");
		Until(() => Find(LXBD + "Hole1/StatusLabel") != null);
		// Opening the screen from the icon removes the icon.
		Assert.Null(Find(GUIDE + "GuideLingxi(Clone)"));
	}

	[Fact]
	public void GodAltarOpensFromTheCaveAtItsGrade()
	{
		EnterCity("cave3", "祈灵人");
		OpenCave();
		Click(CAVE + "qlt_button");
		// Below grade 10 the altar button only shows a tip and opens nothing.
		Assert.True(Tipped("『祈灵台』要10级才能开启"));
		Assert.Null(Find("UILayer/GodAltarPrefab(Clone)"));
		// The main module is closed so OpenCave below starts from the function menu again.
		ProxyMainModule.Close();

		// 200000 exp is far more than grade 10 needs, so the wait accepts any grade of 10 or
		// above.
		Gm("#add_player_exp 200000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 10);
		CloseGm();
		OpenCave();
		Click(CAVE + "qlt_button");
		Until(() => Find("UILayer/GodAltarPrefab(Clone)/GodAltar/CloseButton") != null);
		Click("UILayer/GodAltarPrefab(Clone)/GodAltar/CloseButton");
		Until(() => Find("UILayer/GodAltarPrefab(Clone)") == null);
	}

	[Fact]
	public void NewPetCardInTheBagPutsUpItsIconWhichOpensThePacketWhereTheCardGivesThePet()
	{
		EnterCity("cave4", "卡牌人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		Gm("#add_item 20592 1");
		// Adding the card alone is enough to put up the new-pet icon.
		Until(() => Find(GUIDE + "NewPetGuideButton(Clone)") != null);
		CloseGm();
		// the first guide of a new player goes on into the bag: the card's cell, then the use button
		AppManager.NewPlayerMode = true;
		Click(GUIDE + "NewPetGuideButton(Clone)");
		const string PACKET = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/PacketNavigatorContentPane(Clone)/";
		Until(() => Find(PACKET + "ItemsPanel/UITable/ItemCell_20592") != null);
		Assert.Null(Find(GUIDE + "NewPetGuideButton(Clone)"));
		Until(() => Pointed() != null && Pointed() == Find(PACKET + "ItemsPanel/UITable/ItemCell_20592"));
		// Turned off again before the cell is clicked, so it does not carry into later steps or
		// tests.
		AppManager.NewPlayerMode = false;
		Click(PACKET + "ItemsPanel/UITable/ItemCell_20592");
		Until(() => Pointed() != null && Pointed() == Find(PACKET + "UseButton"));
		Click(PACKET + "UseButton");
		Until(() => PetCageModel.Instance.GetPetsCount() == 2);
		// The card gives kind 102 as the second pet, and its cell leaves the bag.
		Assert.Equal(102, PetCageModel.Instance.getPets()[1].petId);
		Until(() => Find(PACKET + "ItemsPanel/UITable/ItemCell_20592") == null);
	}

	[Fact]
	public void PetGrownToGradeThreePutsUpTheLearnSkillIconWhichOpensItsSkills()
	{
		EnterCity("cave5", "学技人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		PetDto pet = PetCageModel.Instance.CurrPet;
		// 30 gold, exactly the price of the tool used below, so the balance ends at 0.
		Gm("#add_gold 30");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 30);
		CloseGm();
		OpenCave();
		Click(CAVE + "lxbd_button");
		Until(() => Find(LXBD + "Hole1/StatusLabel") != null && Text(LXBD + "Hole1/StatusLabel") == "灵气充沛");
		Click(LXBD + "Hole1");
		Until(() => Find("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101") != null);
		Click("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101");
		const string PET = "UILayer/LingxiBeidouPetContainer(Clone)/";
		// The preview label must be non-empty before another tool is chosen.
		Until(() => Find(PET + "ExpUpLabel") != null && Text(PET + "ExpUpLabel") != "");
		// the tool of three times the exp, for 30 gold: grade 3
		UICamera.Click(Find(PET + "Tools/Grid").GetComponentsInChildren<PetGrowthToolItem>()[3].gameObject);
		Until(() => Text(PET + "ToLevelLabel") == "Lv 3");
		Click(PET + "ToolParent/ConfirmButton");
		Until(() => PetCageModel.Instance.GetPetDto(pet.id).grade == 3);
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 0);
		Click(LXBD + "CloseButton");
		// Both the growth screen and the main module are closed, since the learn-skill icon is
		// awaited on the main UI.
		Click("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ClosePanel/CloseButton");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") == null);

		Until(() => Find(GUIDE + "PetLearnSKillGuideButton(Clone)") != null);
		Click(GUIDE + "PetLearnSKillGuideButton(Clone)");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/PetSkillInfo(Clone)/SkillName") != null);
		// Opening the skill view from the icon removes the icon.
		Assert.Null(Find(GUIDE + "PetLearnSKillGuideButton(Clone)"));
	}

	static string Pointer()
	{
		GameObject tip = Find("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel");
		// Null when no guide tip is shown, so a wait for null means the pointing has ended.
		return tip != null ? tip.GetComponent<UILabel>().text : null;
	}

	[Fact]
	public void AssistantAtGradeThreeGuidesToLingxiBeidouStepByStep()
	{
		EnterCity("cave6", "引导人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// 500 exp takes the role to grade 3, where the assistant offers the growth-hole guide.
		Gm("#add_player_exp 500");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 3);
		CloseGm();
		const string ASSISTANT = "UILayer/MainUI(Clone)/GuidAssistantAnchor/GuideAssistantGeneric(Clone)/UIFrame/";
		Until(() => Find(ASSISTANT + "Text/Title") != null);
		Assert.Equal("灵息北斗", Text(ASSISTANT + "Text/Title"));
		// Clicking the assistant's text starts the guide; each following step is awaited by its
		// tip text before the next click.
		Click(ASSISTANT + "Text");
		Until(() => Pointer() == "【灵息北斗功能开启");

		// The head sprite opens the main module on the cave tab, where the guide points at the
		// growth-hole button.
		Click(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		Until(() => Pointer() == "进入灵息北斗");
		Click(CAVE + "lxbd_button");
		Until(() => Pointer() == "选择瑶光星");
		Until(() => Find(LXBD + "Hole1/StatusLabel") != null && Text(LXBD + "Hole1/StatusLabel") == "灵气充沛");
		Click(LXBD + "Hole1");
		Until(() => Pointer() == "选择一个妖灵");
		Click("UILayer/PetChosePanel(Clone)/Panel/UIGrid/PetTextureCellPrefab_101");
		Until(() => Pointer() == "点击吸取灵气");
		// The guide ends on the confirm button of the growth screen, which must be visible.
		Assert.NotNull(Find("UILayer/LingxiBeidouPetContainer(Clone)/ToolParent/ConfirmButton"));
	}

	[Fact]
	public void AssistantAtGradeFivePointsAtTheHeadForPetMix()
	{
		EnterCity("cave8", "合成人");
		// 3000 exp takes the role to grade 5.
		Gm("#add_player_exp 3000");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 5);
		CloseGm();
		const string ASSISTANT = "UILayer/MainUI(Clone)/GuidAssistantAnchor/GuideAssistantGeneric(Clone)/UIFrame/";
		Until(() => Find(ASSISTANT + "Text/Title") != null && Text(ASSISTANT + "Text/Title") == "妖灵合成");
		Click(ASSISTANT + "Text");
		Until(() => Pointer() == "【妖灵合成】功能开启！");
		Click(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		Until(() => Pointer() == "点击进入玲珑洞天");
		Click(CAVE + "lldt_button");
		Until(() => Pointer() == "选择阳属性或混元属性妖灵");
	}

	/// <summary>The guide's pointer stands on the object at that path.</summary>
	static bool PointsAt(string path)
	{
		GameObject tip = Find("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)");
		GameObject target = Find(path);
		// Exact x and y equality of world positions; z is ignored, and a missing tip or target
		// gives false.
		return tip != null && target != null && tip.transform.position.x == target.transform.position.x
			&& tip.transform.position.y == target.transform.position.y;
	}

	[Fact]
	public void DrawOpeningAtGradeSixPointsAtItsButtonThenAtTheFirstDraw()
	{
		EnterCity("cave9", "招募人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// below its grade the draw's button stays hidden, and the cave's door to it is refused
		Assert.Null(Find(MAIN + "TopRightAnchor/Daily/PetDrawBtn"));
		Click(MENU + "1/0_Dongfu");
		Until(() => Find(CAVE + "lym_button") != null);
		Click(CAVE + "lym_button");
		Assert.True(Tipped("『两仪门』要6级才能开启"));
		Assert.Null(Find("UILayer/PetDrawEx2Prefab(Clone)"));
		// Closed so the grade-up guide can point at the main UI's draw button.
		ProxyMainModule.Close();
		// 5500 exp reaches grade 6.
		Gm("#add_player_exp 5500");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 6);
		CloseGm();
		Until(() => Pointer() == "点击招募");
		Assert.True(PointsAt(MAIN + "TopRightAnchor/Daily/PetDrawBtn"));

		Click(MAIN + "TopRightAnchor/Daily/PetDrawBtn");
		Until(() => Pointer() == "尝试召唤神灵助阵");
		Assert.True(PointsAt("UILayer/PetDrawEx2Prefab(Clone)/PetDrawPanel/DrawGroup/1_Lv1ButtonGroup/Lv1Button"));
		// Closing the draw window ends the test with the guide still on its first draw.
		Click("UILayer/PetDrawEx2Prefab(Clone)/PetDrawPanel/CloseBtn");
	}

	[Fact]
	public void MountsOpeningAtGradeFourGuideToTheMountTabsSummonButton()
	{
		// this device has shown the grade's little helper already (its pointer would come over the guide's)
		AppUtils.SaveLocalString("AssistantShowTime", "19,1");
		EnterCity("cave10", "坐骑人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		const string TABS = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/TabBar(Clone)/";
		// below its grade the player section has no mount tab
		Click(MENU + "3/4_Player");
		Until(() => Find(TABS + "2TabButton_Tab_Player_Title") != null);
		// Below grade 4 the player section shows its title tab but no mount tab.
		Assert.Null(Find(TABS + "3TabButton_Tab_Player_Mount"));
		ProxyMainModule.Close();
		// 1400 exp reaches grade 4.
		Gm("#add_player_exp 1400");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 4);
		CloseGm();
		Until(() => Pointer() == "使用【坐骑】功能");
		Assert.True(PointsAt(MENU + "3/4_Player"));

		Click(MENU + "3/4_Player");
		Until(() => Pointer() == "查看角色坐骑");
		Assert.True(PointsAt(TABS + "3TabButton_Tab_Player_Mount"));
		Click(TABS + "3TabButton_Tab_Player_Mount");
		Until(() => Pointer() == "尝试召唤坐骑");
		// The guide's last step stands on the riding button of the mount pane.
		Assert.True(PointsAt("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/PlayerPetMountContentPane(Clone)/rightContentAnchor/curPetInfoPan/PetRidingButton"));
	}

	[Fact]
	public void MountsGuideOnADeviceNewToTheLittleHelperPointsAgainAfterItAndLeadsToTheSummonButton()
	{
		EnterCity("cave11", "新坐骑人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		Gm("#add_player_exp 1400");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 4);
		CloseGm();
		// the grade's little helper points over the guide's first pointing, until its countdown ends
		Until(() => Pointer() == "点击小助手引导");
		Until(() => Pointer() == null);
		// the menu opened and shut, the guide points again at the player entry, then goes on in the menu
		const string TABS = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/TabBar(Clone)/";
		Click(MENU + "3/4_Player");
		Until(() => Find(TABS + "3TabButton_Tab_Player_Mount") != null);
		// Opening and closing the player menu once brings the guide back to the player entry.
		Click("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ClosePanel/CloseButton");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") == null && Pointer() == "使用【坐骑】功能");
		Click(MENU + "3/4_Player");
		Until(() => Pointer() == "查看角色坐骑");
		Click(TABS + "3TabButton_Tab_Player_Mount");
		Until(() => Pointer() == "尝试召唤坐骑");
	}

	[Fact]
	public void HandbookGuideOpensTheHandbookOnAKindToSummonAndPointsAtItsSummonButton()
	{
		EnterCity("cave12", "召唤人");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		// 150 exp reaches grade 2, which starts the handbook guide.
		Gm("#add_player_exp 150");
		Until(() => PlayerModel.Instance.GetPlayer().grade == 2);
		CloseGm();
		Until(() => Pointer() == "查看妖灵图鉴");
		Click(MENU + "2/Illustrations");
		// the handbook opens on 九尾灵狐, whose summon button the guide's last step points at
		Until(() => Pointer() == "尝试召唤湘灵");
		Assert.Equal("九尾灵狐", Text(BOOK + "PetInfo/NameLabel"));
		// The tip stands at the summon button of the kind the handbook opened on.
		Assert.True(PointsAt(BOOK + "PetInfo/GetPetButton"));
	}
}
