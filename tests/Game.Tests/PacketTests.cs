using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Group E through the game as the start joins it: the packet tab (items, tips, use), dress, intensify.
public class PacketTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";
	const string PACKET = MENU + "ContentLocator/PacketNavigatorContentPane(Clone)/";

	/// <summary>The role the server stand-in keeps for the account (to set up a state the game takes long to reach).</summary>
	static GameServer.PlayerState Server(string account)
	{
		object actions = typeof(GameServer.GameServerStub).GetField("s_Actions", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		object players = typeof(GameServer.Actions).GetField("_players", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(actions);
		return ((GameServer.PlayerStore)players).Logon(account);
	}

	/// <summary>A menu left open (by an earlier session of the run) is closed first, as a user closes it.</summary>
	static void CloseMenu()
	{
		if (Find("UILayer/NewMainModulePrefab(Clone)") == null) return;
		Click(MENU + "ClosePanel/CloseButton");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") == null);
	}

	static bool Listens(System.Type notify)
	{
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		object manager = typeof(SocketManager).GetField("_instance", Any).GetValue(null);
		object socket = typeof(SocketManager).GetField("m_Socket", Any).GetValue(manager);
		foreach (object p in (System.Collections.IEnumerable)typeof(XSocket).GetField("_processors", Any).GetValue(socket))
		{
			if (p is BaseDtoExcuteListener && (System.Type)typeof(BaseDtoExcuteListener).GetField("_clsName", Any).GetValue(p) == notify) return true;
		}
		return false;
	}

	/// <summary>Whether a request of that action is still unanswered on the link.</summary>
	static bool Asking(string action)
	{
		const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		object manager = typeof(SocketManager).GetField("_instance", Any).GetValue(null);
		object socket = typeof(SocketManager).GetField("m_Socket", Any).GetValue(manager);
		List<object> pending = new List<object>();
		foreach (object p in (System.Collections.IEnumerable)typeof(XSocket).GetField("_waiting", Any).GetValue(socket)) pending.Add(p);
		foreach (object p in ((System.Collections.IDictionary)typeof(XSocket).GetField("_sent", Any).GetValue(socket)).Values) pending.Add(p);
		return pending.Exists(p => ((cn.gecko.broadcast.GeneralRequest)p.GetType().GetField("request").GetValue(p)).action == action);
	}

	static string LastTip()
	{
		string text = null;
		foreach (Transform t in Find("UILayer").transform)
		{
			if (t.name == "TipLabelPrefab(Clone)") text = t.GetComponent<UILabel>().text;
		}
		return text;
	}

	/// <summary>Enters the city and waits for this role's bag (asked for on the main UI's setup and again on the first entry
	/// into the world: both answers in). The bag model is a singleton that listens for the bag's
	/// notifies from its first use on; in a game run it lives as long as the link, but here a run holds several
	/// sessions, each with a new link: the model is put back on this one when an earlier session made it.</summary>
	void EnterWithBag(string account, string nickname)
	{
		cn.gecko.player.msg.BackpackDto before = PacketModel.Instance.GetBackpackDto();
		EnterCity(account, nickname);
		if (!Listens(typeof(cn.gecko.player.msg.PackItemNotify)))
		{
			ListenerRegister.regDtoExcuter(typeof(cn.gecko.player.msg.PackItemNotify), PacketModel.Instance);
			ListenerRegister.regDtoExcuter(typeof(cn.gecko.player.msg.BackpackCapabillityNotify), PacketModel.Instance);
		}
		Until(() => PacketModel.Instance.GetBackpackDto() != null && PacketModel.Instance.GetBackpackDto() != before && !Asking("/backpack/getBackpack"));
	}

	/// <summary>A GM command sent from the developer test window, as a tester types it (the window stays open).</summary>
	static void Gm(string command)
	{
		CloseMenu();
		Click(MAIN + "TopLeftAnchor/PlayerInfoPane/TestBtn");
		Until(() => Find("UILayer/TestModulePrefab(Clone)") != null);
		Type("UILayer/TestModulePrefab(Clone)/Command", command);
		Click("UILayer/TestModulePrefab(Clone)/SubmitBtn");
	}

	static void OpenPacket()
	{
		CloseMenu();
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet");
		Until(() => Find(PACKET + "CapabilityLabel") != null);
	}

	static void Use(int itemId)
	{
		Click(PACKET + "ItemsPanel/UITable/ItemCell_" + itemId);
		Click(PACKET + "UseButton");
	}

	// The bag shows the role's stacks in their cells; an item's tip by its kind; a gift opened puts its items in
	// the bag, a buff prop is taken for its buff, a book is used up, a treasure map leads to its treasure; a full bag refuses the gift first.
	[Fact]
	public void PacketShowsItemsTipsAndUsesThem()
	{
		EnterWithBag("bag1", "包裹一");
		OpenPacket();
		Assert.Equal("8/40", Text(PACKET + "CapabilityLabel"));
		Click(PACKET + "ItemsPanel/UITable/ItemCell_21001");
		Assert.Contains("未鉴定", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Assert.Equal("装备", Text(PACKET + "UseButton/Label"));
		Click(PACKET + "ItemsPanel/UITable/ItemCell_21002");
		Assert.Contains("[5FFFC5]攻击[-][5FFFC5] +10[-]", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Click(PACKET + "ItemsPanel/UITable/ItemCell_21004");
		Assert.Contains("标记着宝藏的地图", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Click(PACKET + "ItemsPanel/UITable/ItemCell_21007");
		Assert.Contains("无法出售", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Assert.False(Find(PACKET + "SellBtn") != null);

		Server("bag1").bagCapability = 8;
		Click(PACKET + "UseButton");
		Until(() => LastTip() == "背包已满，请先整理背包");
		Assert.Equal(2, Server("bag1").BagCount(21007));
		Server("bag1").bagCapability = 40;
		Use(21007);
		Until(() => PacketModel.Instance.getPropNumByID(21003) == 1);
		Assert.Equal(1, PacketModel.Instance.getPropNumByID(21007));
		Assert.Equal(25, PacketModel.Instance.getPropNumByID(21008));
		Assert.Equal("9/40", Text(PACKET + "CapabilityLabel"));

		Use(21006);
		Until(() => PacketModel.Instance.getPropNumByID(21006) == 1);
		Assert.Equal("获得双倍经验状态", LastTip());
		Use(21004);   // the map stays in the bag and leads to its treasure: the menu closes for the hunt
		Until(() => Server("bag1").treasures.Count == 1 && Find("UILayer/NewMainModulePrefab(Clone)") == null);
		Assert.Equal(1, Server("bag1").BagCount(21004));
		OpenPacket();
		Use(21005);
		Until(() => Find(PACKET + "ItemsPanel/UITable/ItemCell_21005") == null);
		Assert.Equal(3, Server("bag1").BagCount(21006) + Server("bag1").BagCount(21007) + Server("bag1").BagCount(21003));

		CloseMenu();
	}

	// The help book is read: used up, with its tip, and its plot is seen (recorded), with no error.
	[Fact]
	public void HelpBookIsReadAndItsPlotSeen()
	{
		EnterWithBag("book1", "游记一");
		OpenPacket();
		Use(21005);
		Until(() => TipShown("你读完了游记"));
		Until(() => Server("book1").plots.Contains(2101));
		Assert.Equal(0, Server("book1").BagCount(21005));
		Assert.False(TipShown("剧情不存在"));
		CloseMenu();
	}

	// Intensify opens on rising star; the chooser lists the bag's equipment, the chosen one shows its star and
	// cost; rising star takes the iron and silver and shows the new star; without the iron it is refused.
	[Fact]
	public void RisingStarTakesCostAndRaisesTheStar()
	{
		const string STAR = MENU + "ContentLocator/RisingStarContainer(Clone)/";
		const string CHOOSER = "UILayer/IntensifyItemSelectContainer(Clone)/";
		EnterWithBag("star1", "升星一");
		CloseMenu();
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/4/1_Intensify");
		Until(() => Find(STAR + "Right/ShengXingButton") != null);
		Click(STAR + "Right/ShengXingButton");
		Until(() => Find(CHOOSER + "TabContent/IntensifyContainer(Clone)/EquipmentPanel/Table/0000021001") != null);
		FrameLoop.Tick(1f / 30f);
		Click(CHOOSER + "TabContent/IntensifyContainer(Clone)/EquipmentPanel/Table/0000021001");
		Click(CHOOSER + "TabContent/IntensifyContainer(Clone)/CommitButton");
		Until(() => Find(CHOOSER) == null);
		Assert.Equal("[549686]需要:[-]  [FFFFFF]5个精铁矿[-]", Text(STAR + "Right/RisingStarGroup/ItemLabel"));
		Assert.Equal("[549686]当前星级[-] [00FF1E]+0[-]", Text(STAR + "Left/Grid/0000000001/Label"));

		Click(STAR + "Right/ShengXingButton");
		Until(() => Text(STAR + "Left/Grid/0000000001/Label") == "[549686]当前星级[-] [00FF1E]+1[-]");
		Until(() => PacketModel.Instance.getPropNumByID(21008) == 15);
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 900);
		Assert.Equal("+1", Text(STAR + "Right/EquipmentItemPos/ItemCell_21001/StarBg/StarLabel"));

		Server("star1").BagTake(21008, 15, 0);
		Click(STAR + "Right/ShengXingButton");
		Until(() => LastTip() == "精铁矿不足，无法升星");
		Assert.Equal(1, ((com.obrevel.xy.modules.player.dto.EquipmentDto)Server("star1").bag.Find(s => s.itemId == 21001).extra).equipmentExtraDto.starId);
		CloseMenu();
	}

	// Decompose, reached from the intensify menu once an equipment is chosen: the bag's equipment is listed, one put
	// in a slot is broken up into its fall items; one with no fall items is refused at the slot.
	[Fact]
	public void DecomposeBreaksEquipmentIntoItsFallItems()
	{
		const string DECOMPOSE = MENU + "ContentLocator/DecomposeContainer(Clone)/";
		EnterWithBag("decompose1", "分解一");
		Gm("#add_item 21011 1");
		Until(() => PacketModel.Instance.getPropNumByID(21011) == 1);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		ChooseEquipmentThenTab("6TabButton_Fun_Intensify_Pet_Fenjie");
		Until(() => Find(DECOMPOSE + "Left/Grid/0000000002") != null);

		Click(DECOMPOSE + "Left/Grid/0000000002");
		Click(DECOMPOSE + "Right/Slots/Slot1");
		Assert.Equal("此装备不可分解!", LastTip());
		Click(DECOMPOSE + "Left/Grid/0000000002");
		Click(DECOMPOSE + "Left/Grid/0000000001");
		Click(DECOMPOSE + "Right/Slots/Slot1");
		Click(DECOMPOSE + "Right/DecomposeButton");
		Until(() => PacketModel.Instance.getPropNumByID(21008) == 23);
		Assert.Equal(0, PacketModel.Instance.getPropNumByID(21001));
		Assert.Equal(1, Server("decompose1").BagCount(21011));
		Assert.Equal(0, Server("decompose1").BagCount(21001));
		CloseMenu();
	}

	// Determine, reached from the intensify menu once an equipment is chosen: its extra properties not yet found show
	// as such with the cost; identifying takes the iron and silver and shows the property found; without the iron it is refused.
	[Fact]
	public void DetermineFindsAnExtraPropertyForItsCost()
	{
		const string DETERMINE = MENU + "ContentLocator/DetermineContainer(Clone)/";
		EnterWithBag("determine1", "鉴定一");
		ChooseEquipmentThenTab("1TabButton_Fun_Intensify_Pet_Jianding");
		Until(() => Find(DETERMINE + "Left/Grid/0000000002/Label") != null);
		Assert.Equal("[7E7E7E]未鉴定[-]", Text(DETERMINE + "Left/Grid/0000000001/Label"));
		Assert.Equal("[549686]需要精铁矿:[-] 2个", Text(DETERMINE + "Right/ItemLabel"));

		Click(DETERMINE + "Right/JianDingButton");
		Until(() => Text(DETERMINE + "Left/Grid/0000000001/Label") != "[7E7E7E]未鉴定[-]");
		Assert.StartsWith("[2AFF00]", Text(DETERMINE + "Left/Grid/0000000001/Label"));
		Until(() => PacketModel.Instance.getPropNumByID(21008) == 18);
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == Server("determine1").silver);
		Assert.Single(((com.obrevel.xy.modules.player.dto.EquipmentDto)Server("determine1").bag.Find(s => s.itemId == 21001).extra).equipmentExtraDto.extraPropertyList);

		Server("determine1").BagTake(21008, 17, 0);
		Click(DETERMINE + "Right/JianDingButton");
		Until(() => LastTip() == "缺少精铁矿1个,无法鉴定");
		Assert.Equal("[7E7E7E]未鉴定[-]", Text(DETERMINE + "Left/Grid/0000000002/Label"));
		CloseMenu();
	}

	static com.obrevel.xy.modules.player.dto.EquipmentDto ServerSword(string account)
	{
		return (com.obrevel.xy.modules.player.dto.EquipmentDto)Server(account).bag.Find(s => s.itemId == 21001).extra;
	}

	// Embed, reached from the intensify menu once an equipment is chosen: the bag's gems are listed beside the sword's
	// open holes; a gem put in a hole is set in it (taken from the bag), a second one on the same hole is refused, and the
	// gem taken out of the hole onto an empty bag cell goes back into the bag.
	[Fact]
	public void EmbedSetsAGemInAHoleAndTakesItOut()
	{
		const string EMBED = MENU + "ContentLocator/EmbedContainer(Clone)/";
		EnterWithBag("embed1", "镶嵌一");
		ChooseEquipmentThenTab("4TabButton_Fun_Intensify_Pet_Xiangqian");
		Until(() => Find(EMBED + "Right/Slots/EmbedSlot1") != null);
		Assert.Equal("背包 - 青铜剑", Text(EMBED + "Right/EquipmentNameLabel"));
		Assert.NotNull(Find(EMBED + "Right/Slots/EmbedSlot3/Foreground"));
		Assert.Null(Find(EMBED + "Right/Slots/EmbedSlot1/Foreground"));

		Click(EMBED + "Left/Table/0000000001");
		Assert.Equal("赤晶石(1级)", Text(EMBED + "Right/GemNameLabel"));
		Assert.Equal("gem_red_1", Find(EMBED + "Cursor/Item/Icon").GetComponent<UISprite>().spriteName);
		Click(EMBED + "Right/Slots/EmbedSlot1");
		Assert.Equal(0f, Find(EMBED + "Cursor/Item/Icon").GetComponent<UISprite>().alpha);
		Until(() => ServerSword("embed1").equipmentExtraDto.embedGemList.Count == 1);
		Until(() => PacketModel.Instance.getPropNumByID(21002) == 1);
		FrameLoop.Tick(1f / 30f);
		Assert.Equal("gem_red_1", Find(EMBED + "Right/Slots/EmbedSlot1/Icon").GetComponent<UISprite>().spriteName);
		Assert.Equal(0, ServerSword("embed1").equipmentExtraDto.embedGemList[0].position);

		Click(EMBED + "Left/Table/0000000001");
		Click(EMBED + "Right/Slots/EmbedSlot1");
		Assert.Equal("您必须先卸下此处的宝石", LastTip());
		Click(EMBED + "Left/Table/0000000001");
		Assert.Equal(1, Server("embed1").BagCount(21002));

		Click(EMBED + "Right/Slots/EmbedSlot1");
		Click(EMBED + "Left/Table/0000000002");
		Until(() => Server("embed1").BagCount(21002) == 2);
		Assert.Empty(ServerSword("embed1").equipmentExtraDto.embedGemList);
		Until(() => PacketModel.Instance.getPropNumByID(21002) == 2);
		CloseMenu();
	}

	// A gem is set as well into the hole of an equipment a pet wears, chosen in the chooser's tab of that pet: the
	// server finds it on the pet and tells the pet anew.
	[Fact]
	public void EmbedInAWornEquipmentUpdatesThePet()
	{
		const string EMBED = MENU + "ContentLocator/EmbedContainer(Clone)/";
		const string CHANGE = "UILayer/ChangeEquipContainer(Clone)/";
		const string CHOOSER = "UILayer/IntensifyItemSelectContainer(Clone)/";
		EnterWithBag("embed2", "镶嵌二");
		Gm("#add_item 21011 1");
		Until(() => PacketModel.Instance.getPropNumByID(21011) == 1);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/5/3_Pet");
		Until(() => Find(MENU + "TabBar(Clone)/3TabButton_Tab_Pet_Equipment") != null);
		Click(MENU + "TabBar(Clone)/3TabButton_Tab_Pet_Equipment");
		Until(() => Find(MENU + "ContentLocator/PetEquipmentInfoContent(Clone)/EquipmentBgPanel/Part_0") != null);
		FrameLoop.Tick(1f / 30f);
		Click(MENU + "ContentLocator/PetEquipmentInfoContent(Clone)/EquipmentBgPanel/Part_0");
		Until(() => Find(CHANGE + "Left/Grid") != null && Find(CHANGE + "Left/Grid").GetComponentInChildren<ItemCell>() != null);
		UICamera.Click(System.Array.Find(Find(CHANGE + "Left/Grid").GetComponentsInChildren<ItemCell>(), c => c.dto.itemId == 21011).gameObject);
		Click(CHANGE + "ButtonGroup/ChangeButton");
		string petId = PetCageModel.Instance.CurrPet.id;
		Until(() => PetCageModel.Instance.GetPetDto(petId).equipmentDtos.Count == 1);
		CloseMenu();

		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/4/1_Intensify");
		Until(() => Find(MENU + "TabBar(Clone)/4TabButton_Fun_Intensify_Pet_Xiangqian") != null);
		Click(MENU + "TabBar(Clone)/4TabButton_Fun_Intensify_Pet_Xiangqian");
		Until(() => Find(EMBED + "Right/EquipmentItemPos/AddSprite") != null);
		FrameLoop.Tick(1f / 30f);
		Click(EMBED + "Right/EquipmentItemPos/ItemCell");
		Until(() => Find(CHOOSER + "TabBar/2TabButton_Tab_Intensify_Pet_" + petId) != null);
		Click(CHOOSER + "TabBar/2TabButton_Tab_Intensify_Pet_" + petId);
		ChooseInChooser("0000021011");
		Until(() => Find(EMBED + "Left/Table/0000000001") != null && Text(EMBED + "Right/EquipmentNameLabel").EndsWith(" - 木剑"));
		Assert.Contains(PetCageModel.Instance.GetPetDto(petId).name, Text(EMBED + "Right/EquipmentNameLabel"));
		Click(EMBED + "Left/Table/0000000001");
		Click(EMBED + "Right/Slots/EmbedSlot2");
		Until(() => PetCageModel.Instance.GetPetDto(petId).equipmentDtos[0].equipmentExtraDto.embedGemList.Count == 1);
		Assert.Equal(1, PetCageModel.Instance.GetPetDto(petId).equipmentDtos[0].equipmentExtraDto.embedGemList[0].position);
		Until(() => PacketModel.Instance.getPropNumByID(21002) == 1);
		Assert.Equal(21002, Server("embed2").pets[0].equipmentDtos[0].equipmentExtraDto.embedGemList[0].gemId);
		CloseMenu();
	}

	const string BLEND = MENU + "ContentLocator/BlendContainer(Clone)/";

	/// <summary>Opens intensify on its compose tab, and puts the gems of the list's row into the first slot.</summary>
	static void OpenBlendWithGemsOf(string row)
	{
		CloseMenu();
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/4/1_Intensify");
		Until(() => Find(MENU + "TabBar(Clone)/5TabButton_Fun_Intensify_Pet_Hecheng") != null);
		Click(MENU + "TabBar(Clone)/5TabButton_Fun_Intensify_Pet_Hecheng");
		Until(() => Find(BLEND + "Left/Grid/" + row) != null);
		FrameLoop.Tick(1f / 30f);
		Click(BLEND + "Left/Grid/" + row);
		Click(BLEND + "Right/Slots/Slot1");
	}

	// Compose: the bag's gems are listed; a gem of the top grade is refused at the slot; three of a grade in the slot
	// show the count, silver and rate, and composing takes them and the silver and makes one of the next grade.
	[Fact]
	public void BlendMakesAGemOfTheNextGrade()
	{
		EnterWithBag("blend1", "合成一");
		Gm("#add_item 21002 1");
		Until(() => PacketModel.Instance.getPropNumByID(21002) == 3);
		Gm("#add_item 21003 1");
		Until(() => PacketModel.Instance.getPropNumByID(21003) == 1);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		OpenBlendWithGemsOf("0000000002");
		Assert.Equal("宝石已达到最大等级", LastTip());
		Click(BLEND + "Left/Grid/0000000002");
		Assert.Equal("0", Text(BLEND + "Right/MaxLabel"));

		Click(BLEND + "Left/Grid/0000000001");
		Click(BLEND + "Right/Slots/Slot1");
		Assert.Equal("1", Text(BLEND + "Right/MaxLabel"));
		Assert.Equal("100", Text(BLEND + "Right/SilverLabel"));
		Assert.Equal("100%", Text(BLEND + "Right/RateLabel"));
		Click(BLEND + "Right/BlendButton");
		Until(() => LastTip() == "合成成功");
		Until(() => PacketModel.Instance.getPropNumByID(21003) == 2);
		Assert.Equal(0, PacketModel.Instance.getPropNumByID(21002));
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == 900);
		Assert.Equal("0", Text(BLEND + "Right/MaxLabel"));
		Assert.Equal(2, Server("blend1").BagCount(21003));
		CloseMenu();
	}

	// One-click compose composes while the gems and the silver last; the result window shows the times, the silver and
	// the gems made, and says when the silver ran out.
	[Fact]
	public void OneClickComposeShowsItsResult()
	{
		const string RESULT = "UILayer/GemMixResultContainer(Clone)/Win/";
		EnterWithBag("blend2", "合成二");
		Gm("#add_item 21002 7");
		Until(() => PacketModel.Instance.getPropNumByID(21002) == 9);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		Server("blend2").silver = 250;
		OpenBlendWithGemsOf("0000000001");
		Assert.Equal("3", Text(BLEND + "Right/MaxLabel"));
		Click(BLEND + "Right/AllInOneButton");
		Until(() => Find(RESULT + "SuccessLabel") != null);
		Assert.True(TipShown("银币不足"));
		Assert.Equal("[F8C460]成功[-]   2 次", Text(RESULT + "SuccessLabel"));
		Assert.Equal("200", Text(RESULT + "ConsumeLabel"));
		Assert.Contains("赤晶石(2级)", Text(RESULT + "GainLabel"));
		Assert.EndsWith(" 2个", Text(RESULT + "GainLabel"));
		Until(() => PacketModel.Instance.getPropNumByID(21002) == 3);
		Assert.Equal(2, Server("blend2").BagCount(21003));
		Assert.Equal(50, Server("blend2").silver);
		Click(RESULT + "CloseButton");
		Until(() => Find(RESULT + "SuccessLabel") == null);
		CloseMenu();
	}

	// Merge star: the wooden sword raised to +1 on the rising-star tab, the merge tab offers no equipment of a higher star
	// for it; with the bronze sword as the main one the wooden sword is offered, and merging takes the silver, gives the
	// bronze sword its star and uses the wooden sword up.
	[Fact]
	public void MergeStarGivesTheMainEquipmentTheHigherStar()
	{
		const string STAR = MENU + "ContentLocator/RisingStarContainer(Clone)/";
		const string MERGE = MENU + "ContentLocator/MergeStarContainer(Clone)/";
		const string CHANGE = "UILayer/ChangeEquipContainer(Clone)/";
		EnterWithBag("merge1", "融星一");
		Gm("#add_item 21011 1");
		Until(() => PacketModel.Instance.getPropNumByID(21011) == 1);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/4/1_Intensify");
		Until(() => Find(STAR + "Right/ShengXingButton") != null);
		Click(STAR + "Right/ShengXingButton");
		ChooseInChooser("0000021011");
		Click(STAR + "Right/ShengXingButton");
		Until(() => Text(STAR + "Left/Grid/0000000001/Label") == "[549686]当前星级[-] [00FF1E]+1[-]");

		Click(MENU + "TabBar(Clone)/7TabButton_Fun_Intensify_Pet_MargeStar");
		Until(() => Find(MERGE + "Right/EquipmentNameLabel") != null && Text(MERGE + "Right/EquipmentNameLabel") == "背包 - 木剑");
		Click(MERGE + "Right/SecondaryEquipment");
		Until(() => Find(CHANGE + "Right/DescLabel") != null);
		Assert.StartsWith("没有适合融星的装备", Text(CHANGE + "Right/DescLabel"));
		Click(CHANGE + "CloseButton");
		Until(() => Find(CHANGE) == null);

		Click(MERGE + "Right/PrimaryPos/ItemCell_21011");
		ChooseInChooser("0000021001");
		Assert.Equal("背包 - 青铜剑", Text(MERGE + "Right/EquipmentNameLabel"));
		Click(MERGE + "Right/SecondaryEquipment");
		Until(() => Find(CHANGE + "Left/Grid/0000000001") != null);
		Click(CHANGE + "ButtonGroup/ChangeButton");
		Until(() => Find(CHANGE) == null);
		Assert.Equal("+1", Text(MERGE + "Right/SecondaryEquipment/StarLabel"));
		Assert.Equal("[549686]需铜贝:[-] 100", Text(MERGE + "Right/SilverLabel"));
		long silver = Server("merge1").silver;
		Click(MERGE + "Right/MergeButton");
		Until(() => PacketModel.Instance.getPropNumByID(21011) == 0);
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == silver - 100);
		Assert.Equal("[549686]当前星级[-] [00FF1E]+1[-]", Text(MERGE + "Left/Grid/0000000001/CurLabel"));
		Assert.Equal(1, ServerSword("merge1").equipmentExtraDto.starId);
		Assert.Equal(0, Server("merge1").BagCount(21011));
		CloseMenu();
	}

	/// <summary>Chooses the bag's equipment in the intensify chooser (open or opening) and commits.</summary>
	static void ChooseInChooser(string cell)
	{
		const string CHOOSER = "UILayer/IntensifyItemSelectContainer(Clone)/TabContent/IntensifyContainer(Clone)/";
		Until(() => Find(CHOOSER + "EquipmentPanel/Table/" + cell) != null);
		FrameLoop.Tick(1f / 30f);
		Click(CHOOSER + "EquipmentPanel/Table/" + cell);
		Click(CHOOSER + "CommitButton");
		Until(() => Find("UILayer/IntensifyItemSelectContainer(Clone)") == null);
	}

	// The formula of a pet bred from two others: the cage's formula button shows only for such a pet (a starter pet has
	// none); for the pet the cave's mix made of 赤焰狐 and 碧水灵 it opens the formula window with the pet and both
	// parents, which closes again.
	[Fact]
	public void FormulaShowsThePetAndItsParents()
	{
		const string CAGE = MENU + "ContentLocator/PetCageNavigatorContentPane(Clone)/";
		const string FORMULA = "UILayer/FormulaContainer(Clone)/Formula/";
		const string MIX = "UILayer/PetMixPrefab(Clone)/PanelContainer/PetMixContentPane/";
		const string CHOSE = "UILayer/PetChosePanel(Clone)/Panel/UIGrid/";
		EnterWithBag("formula1", "配方一");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1);
		CloseMenu();
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/5/3_Pet");
		Until(() => Find(CAGE + "BtnPane/Table/SellButton") != null);
		Until(() => Find(CAGE + "BtnPane/Table/FormulaButton") == null);

		Gm("#add_pet 102 1");
		Until(() => PetCageModel.Instance.GetPetsCount() == 2);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/1/0_Dongfu");
		Until(() => Find(MENU + "ContentLocator/DongfuContainer(Clone)/lldt_button") != null);
		Click(MENU + "ContentLocator/DongfuContainer(Clone)/lldt_button");
		Until(() => Find(MIX + "bgGroup/PositiveSpriteBg") != null);
		Click(MIX + "bgGroup/PositiveSpriteBg");
		Until(() => Find(CHOSE + "PetTextureCellPrefab_101") != null);
		FrameLoop.Tick(1f / 30f);
		Click(CHOSE + "PetTextureCellPrefab_101");
		Until(() => Find("UILayer/PetChosePanel(Clone)") == null);
		Click(MIX + "bgGroup/NegativeSpriteBg");
		Until(() => Find(CHOSE + "PetTextureCellPrefab_102") != null);
		FrameLoop.Tick(1f / 30f);
		Click(CHOSE + "PetTextureCellPrefab_102");
		Until(() => Find("UILayer/PetChosePanel(Clone)") == null);
		Until(() => Find(MIX + "SkillsGroup/UIGrid") != null && Find(MIX + "SkillsGroup/UIGrid").GetComponentInChildren<SkillCell>() != null);
		UICamera.Click(System.Array.Find(Find(MIX + "SkillsGroup/UIGrid").GetComponentsInChildren<SkillCell>(), c => c.getData() != null).gameObject);
		Click(MIX + "PetPanel/MixButton");
		Until(() => PetCageModel.Instance.GetPetsCount() == 1 && PetCageModel.Instance.getPets()[0].parentPetId.Count == 2);
		Until(() => Find("UILayer/PetGetPrefab(Clone)/Bg") != null);
		Click("UILayer/PetGetPrefab(Clone)/Bg");
		Click(MIX + "CloseBtn");
		Until(() => Find("UILayer/PetMixPrefab(Clone)") == null);
		CloseMenu();

		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/5/3_Pet");
		Until(() => Find(CAGE + "Grid") != null && Find(CAGE + "Grid").GetComponentInChildren<PetTextureCell>() != null);
		UICamera.Click(Find(CAGE + "Grid").GetComponentInChildren<PetTextureCell>().gameObject);
		Until(() => Find(CAGE + "BtnPane/Table/FormulaButton") != null);
		Click(CAGE + "BtnPane/Table/FormulaButton");
		Until(() => Find(FORMULA + "YanCell/PetTextureCellPrefab(Clone)/PetName") != null);
		Assert.Contains(PetCageModel.Instance.getPets()[0].name, Text(FORMULA + "CurrCell/PetTextureCellPrefab(Clone)/PetName"));
		string parents = Text(FORMULA + "YinCell/PetTextureCellPrefab(Clone)/PetName") + Text(FORMULA + "YanCell/PetTextureCellPrefab(Clone)/PetName");
		Assert.Contains("赤焰狐", parents);
		Assert.Contains("碧水灵", parents);
		Click(FORMULA + "CloseButton");
		Until(() => Find("UILayer/FormulaContainer(Clone)") == null);
		CloseMenu();
	}

	/// <summary>Opens intensify (on rising star), chooses the bag's sword in the chooser, then clicks the sub tab.</summary>
	static void ChooseEquipmentThenTab(string tab)
	{
		const string CHOOSER = "UILayer/IntensifyItemSelectContainer(Clone)/TabContent/IntensifyContainer(Clone)/";
		CloseMenu();
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/4/1_Intensify");
		Until(() => Find(MENU + "ContentLocator/RisingStarContainer(Clone)/Right/ShengXingButton") != null);
		Click(MENU + "ContentLocator/RisingStarContainer(Clone)/Right/ShengXingButton");
		Until(() => Find(CHOOSER + "EquipmentPanel/Table/0000021001") != null);
		FrameLoop.Tick(1f / 30f);
		Click(CHOOSER + "EquipmentPanel/Table/0000021001");
		Click(CHOOSER + "CommitButton");
		Until(() => Find(CHOOSER) == null);
		Click(MENU + "TabBar(Clone)/" + tab);
	}

	/// <summary>The object the guide's pointer points at, or null.</summary>
	static GameObject Pointed()
	{
		if (!PointToGameObject.Instance.HasPointTo()) return null;
		return typeof(PointToGameObject).GetField("_pointToObject", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PointToGameObject.Instance) as GameObject;
	}

	// GuideOpenRefine: at grade 3 the little helper tells of intensifying; a click on its text starts the guide, which
	// points at the head (with the tip that intensify is open); the head opens the menu, where the intensify tab is
	// pointed at, and it opens the intensify screen.
	[Fact]
	public void HelperOfGradeThreeGuidesToIntensify()
	{
		const string HELPER = "UILayer/MainUI(Clone)/GuidAssistantAnchor/GuideAssistantGeneric(Clone)/UIFrame/";
		const string TAB = MENU + "TabBarGroup/TabBar/Intensify(Clone)";
		EnterWithBag("refine1", "强化一");
		Gm("#add_player_exp 500");
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		// the grade's other helper (灵息北斗) may come first: closed, the next one shows
		Until(() => Find(HELPER + "Text/Title") != null && (Text(HELPER + "Text/Title") == "装备强化" || Text(HELPER + "Text/Title") == "灵息北斗"));
		if (Text(HELPER + "Text/Title") == "灵息北斗") Click(HELPER + "CloseButton");
		Until(() => Find(HELPER + "Text/Title") != null && Text(HELPER + "Text/Title") == "装备强化");
		Click(HELPER + "Text");
		Until(() => Pointed() == Find(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));
		Assert.Equal("【装备强化】功能已开启", Text("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel"));
		Click(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite");
		Until(() => Find(TAB) != null && Pointed() == Find(TAB));
		Assert.Equal("点击强化菜单栏", Text("UILayer/MainUI(Clone)/GuideAnchor/GuideTipPrefab(Clone)/borderSprite/TipLabel"));
		Click(TAB);
		Until(() => Find(MENU + "TabBar(Clone)/4TabButton_Fun_Intensify_Pet_Xiangqian") != null);
		Assert.Null(Pointed());
		CloseMenu();
	}

	// A dress used from the bag is put on (the menu closes, the role wears it, the bag no longer holds it).
	[Fact]
	public void DressFromTheBagIsWorn()
	{
		EnterWithBag("dress1", "换装一");
		OpenPacket();
		Use(21009);
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") == null);
		Assert.Equal("恭喜你，换上了新时装[00C6FF]青衫", LastTip());
		Assert.Equal(21009, PlayerModel.Instance.GetPlayer().dress.dress[0].dressPropId);
		Until(() => PacketModel.Instance.getPropNumByID(21009) == 0);
		Assert.Equal(1, Server("dress1").dresses.Count);
		Assert.Equal(0, Server("dress1").BagCount(21009));
	}

	// The dress worn shows on the player tab; its tip offers to take it off: with the bag full that is refused, with
	// room the dress goes back in the bag and its slot shows empty.
	[Fact]
	public void DressWornIsTakenOffFromThePlayerTab()
	{
		const string INFO = MENU + "ContentLocator/PlayerInfoContentPane(Clone)/";
		const string EXPLAIN = "UILayer/EuipmentExplainPanel(Clone)/";
		EnterWithBag("dress2", "换装二");
		OpenPacket();
		Use(21009);
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") == null);
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Find(INFO + "ClothBtn/ItemCell_0") != null);
		Assert.False(Find(INFO + "ClothBtn/Bg") != null);

		Server("dress2").bagCapability = Server("dress2").bag.Count;
		Click(INFO + "ClothBtn");
		Until(() => Find(EXPLAIN + "TakeOffBtn") != null);
		Assert.Equal("脱掉", Text(EXPLAIN + "TakeOffBtn/Label"));
		Click(EXPLAIN + "TakeOffBtn");
		Until(() => LastTip() == "背包已满，请先整理背包");
		Assert.Single(Server("dress2").dresses);

		Server("dress2").bagCapability = 40;
		Click(INFO + "ClothBtn");
		Until(() => Find(EXPLAIN + "TakeOffBtn") != null);
		Click(EXPLAIN + "TakeOffBtn");
		Until(() => Find(INFO + "ClothBtn/ItemCell_0") == null);
		Assert.NotNull(Find(INFO + "ClothBtn/Bg"));
		Assert.Empty(PlayerModel.Instance.GetPlayer().dress.dress);
		Assert.Empty(Server("dress2").dresses);
		Until(() => PacketModel.Instance.getPropNumByID(21009) == 1);
		CloseMenu();
	}

	// GuidePacketFull: a bag within three slots of full puts the full-bag icon up; the icon opens the packet tab.
	[Fact]
	public void AlmostFullBagPutsUpItsIconWhichOpensThePacket()
	{
		StartClient();
		Server("full1").bagCapability = 10;
		cn.gecko.player.msg.BackpackDto before = PacketModel.Instance.GetBackpackDto();
		LogIn("full1");
		Assert.True(TryName("满包一"));
		PickPetAndEnter();
		Until(() => PacketModel.Instance.GetBackpackDto() != before && PacketModel.Instance.GetBackpackDto() != null);
		CloseMenu();
		Until(() => Find("UILayer/MainUI(Clone)/GuideUIAnchor/GuidePacketFullButton(Clone)") != null);

		Click("UILayer/MainUI(Clone)/GuideUIAnchor/GuidePacketFullButton(Clone)");
		Until(() => Find(PACKET + "CapabilityLabel") != null);
		Assert.Equal("8/10", Text(PACKET + "CapabilityLabel"));
		Assert.Null(Find("UILayer/MainUI(Clone)/GuideUIAnchor/GuidePacketFullButton(Clone)"));
		CloseMenu();
	}

	// Part of a stack sold for its sale price; several of a batch-usable prop used at once; the bag expanded for
	// gold, slot by slot and at one click (less what was paid before); one click without the gold offers to pay instead.
	[Fact]
	public void StackSoldInPartUsedInBatchAndBagExpanded()
	{
		const string DIALOG = "UILayer/BuyAndSellPrefab(Clone)/BuyAndSell/";
		const string EXPAND = "UILayer/ExpandCapabilityPrefab(Clone)/ExpandCapability/";
		EnterWithBag("sell1", "出售一");
		Gm("#add_item 21010 4");
		Until(() => PacketModel.Instance.getPropNumByID(21010) == 4);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		OpenPacket();
		long silver = PlayerModel.Instance.GetPlayer().wealth.silver;
		Click(PACKET + "ItemsPanel/UITable/ItemCell_21008");
		Click(PACKET + "SellBtn");
		Until(() => Find(DIALOG + "OkBtn") != null);
		Assert.Equal("20", Text(DIALOG + "CountInput/Label"));
		Type(DIALOG + "CountInput", "5");
		Click(DIALOG + "OkBtn");
		Until(() => PacketModel.Instance.getPropNumByID(21008) == 15);
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == silver + 50);

		Use(21010);
		Until(() => Find(DIALOG + "OkBtn") != null);
		Assert.Equal("当前可批量使用数量 (1 ~ 4)", Text(DIALOG + "TipLabel"));
		Type(DIALOG + "CountInput", "3");
		Click(DIALOG + "OkBtn");
		Until(() => PacketModel.Instance.getPropNumByID(21010) == 1);
		Until(() => PacketModel.Instance.getPropNumByID(21008) == 21);

		Gm("#add_gold 100");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 100);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		OpenPacket();
		Click(PACKET + "AddBtn");
		Until(() => Find(EXPAND + "OkBtn") != null);
		Type(EXPAND + "CountInput", "2");
		FrameLoop.Tick(1f / 30f);
		Assert.Equal("11", Text(EXPAND + "Cost/Label"));
		Click(EXPAND + "OkBtn");
		Until(() => Text(PACKET + "CapabilityLabel").EndsWith("/42"));
		Assert.Equal(89, Server("sell1").gold);

		Click(PACKET + "AddBtn");
		Until(() => Find(EXPAND + "MaxExpandBtn") != null);
		Assert.Equal("一键扩充：直接消耗2000元宝扩充到120格，并返还之前扩充消耗的11元宝", Text(EXPAND + "MaxExpandBtn/TipsLabel"));
		Click(EXPAND + "MaxExpandBtn");
		Until(() => Find("UILayer/ConfirmWindow(Clone)/CancelButton") != null);
		Click("UILayer/ConfirmWindow(Clone)/CancelButton");
		Assert.Equal(42, Server("sell1").bagCapability);
		Gm("#add_gold 4911");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 5000);
		Click("UILayer/TestModulePrefab(Clone)/CloseBtn");
		OpenPacket();
		Click(PACKET + "AddBtn");
		Until(() => Find(EXPAND + "MaxExpandBtn") != null);
		Click(EXPAND + "MaxExpandBtn");
		Until(() => Text(PACKET + "CapabilityLabel").EndsWith("/120"));
		Assert.Equal(5000 - 1989, Server("sell1").gold);
		CloseMenu();
	}
}
