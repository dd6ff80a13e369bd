using UnityEngine;
using Xunit;

// Group W through the game as the start joins it: the main UI, the main menu shell, walking, NPCs, maps.
public class WorldGroupTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";

	static bool Shown(string path)
	{
		return Find(path) != null;
	}

	// W1: the main UI shows the role's numbers; the function menu's entries show as their unlocks decide
	// (no guild: no guild entry), and the toggle folds the menu away and back.
	[Fact]
	public void MainUiShowsRoleAndFunctionMenu()
	{
		EnterCity("w1user", "主界面甲");
		Assert.Equal("1", Text(MAIN + "TopLeftAnchor/PlayerInfoPane/LvLabel"));
		Assert.Equal("1000", Text(MAIN + "TopLeftAnchor/PlayerInfoPane/SilverLabel"));
		Until(() => Text(MAIN + "TopRightAnchor/ScenesName") == "主城");
		Assert.True(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet"));
		Assert.False(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/7/6_Guild"));
		Assert.True(Shown(MAIN + "TopRightAnchor/ActivityGroup/3_VipBtn"));
		Assert.False(Shown(MAIN + "TopRightAnchor/ActivityGroup/2_PayBtn"));

		Click(MAIN + "BottomLeftAnchor/MainBtn/Button");
		Assert.False(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup"));
		Click(MAIN + "BottomLeftAnchor/MainBtn/Button");
		Assert.True(Shown(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/6/5_Packet"));
	}

	// W2: a menu entry opens the shell on its section and tab, the main UI hides; another section's tab button
	// switches the sub-tabs; the close button closes back to the city.
	[Fact]
	public void MainMenuShellOpensOnAskedTabAndClosesBack()
	{
		EnterCity("w2user", "主菜单乙");
		Click(MAIN + "BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Shown(MENU + "TabBar(Clone)/1TabButton_Tab_Player_Info"));
		Assert.Equal("Fun_Player", ProxyMainModule.CurrFunType);
		Assert.Equal("Tab_Player_Info", ProxyMainModule.CurrTabType);
		Assert.False(Shown(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));

		Click(MENU + "TabBarGroup/TabBar/Pet(Clone)");
		Assert.True(Shown(MENU + "TabBar(Clone)/1TabButton_Tab_Pet_Cage"));
		Assert.False(Shown(MENU + "TabBar(Clone)/1TabButton_Tab_Player_Info"));
		Click(MENU + "TabBar(Clone)/2TabButton_Tab_Pet_Attribute");
		Assert.Equal("Tab_Pet_Attribute", ProxyMainModule.CurrTabType);

		Click(MENU + "ClosePanel/CloseButton");
		Until(() => !Shown("UILayer/NewMainModulePrefab(Clone)"));
		Assert.True(Shown(MAIN + "TopLeftAnchor/PlayerInfoPane/HeadSprite"));
	}
}
