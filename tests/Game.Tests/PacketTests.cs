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

	static string LastTip()
	{
		string text = null;
		foreach (Transform t in Find("UILayer").transform)
		{
			if (t.name == "TipLabelPrefab(Clone)") text = t.GetComponent<UILabel>().text;
		}
		return text;
	}

	/// <summary>Enters the city and waits for this role's bag. The bag model is a singleton that listens for the bag's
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
		Until(() => PacketModel.Instance.GetBackpackDto() != null && PacketModel.Instance.GetBackpackDto() != before);
	}

	static void OpenPacket()
	{
		CloseMenu();
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet");
		Until(() => Find(PACKET + "CapabilityLabel") != null);
	}

	static void Use(int itemId)
	{
		Click(PACKET + "ItemPanel/Table/ItemCell_" + itemId);
		Click(PACKET + "UseBtn");
	}

	// E1: the bag shows the role's stacks in their cells; an item's tip by its kind; a gift opened puts its items in
	// the bag, a buff prop is taken for its buff, a treasure map and a book are used up; a full bag refuses the gift first.
	[Fact]
	public void PacketShowsItemsTipsAndUsesThem()
	{
		EnterWithBag("bag1", "包裹一");
		OpenPacket();
		Assert.Equal("8/40", Text(PACKET + "CapabilityLabel"));
		Click(PACKET + "ItemPanel/Table/ItemCell_21001");
		Assert.Contains("未鉴定", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Assert.Equal("装备", Text(PACKET + "UseBtn/Label"));
		Click(PACKET + "ItemPanel/Table/ItemCell_21002");
		Assert.Contains("[5FFFC5]攻击[-][5FFFC5] +10[-]", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Click(PACKET + "ItemPanel/Table/ItemCell_21004");
		Assert.Contains("标记着宝藏的地图", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Click(PACKET + "ItemPanel/Table/ItemCell_21007");
		Assert.Contains("无法出售", Text(PACKET + "ItemInfoPanel/ItemInfoLabel"));
		Assert.False(Find(PACKET + "SellBtn") != null);

		Server("bag1").bagCapability = 8;
		Click(PACKET + "UseBtn");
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
		Use(21004);
		Until(() => Find(PACKET + "ItemPanel/Table/ItemCell_21004") == null);
		Use(21005);
		Until(() => Find(PACKET + "ItemPanel/Table/ItemCell_21005") == null);
		Assert.Equal(3, Server("bag1").BagCount(21006) + Server("bag1").BagCount(21007) + Server("bag1").BagCount(21003));

		CloseMenu();
	}

	// E2: intensify opens on rising star; the chooser lists the bag's equipment, the chosen one shows its star and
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

	// E4: a dress used from the bag is put on (the menu closes, the role wears it, the bag no longer holds it).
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
}
