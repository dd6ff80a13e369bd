using UnityEngine;
using Xunit;

// The start path as the host plays it: loading screen, login screen, role screen, main city.
public class StartTests : Play
{
	[Fact]
	public void NewPlayerLogsInMakesRoleAndEntersMainCity()
	{
		StartClient();
		Assert.Equal("本地服", Text(LOGIN + "ServerName"));
		LogIn("hero1");
		Type(ROLE + "ChoseRole/InputName/NameInput", "云天行");
		Click(ROLE + "ChoseRole/BeginGameBtn");
		Until(() => Find(ROLE + "SelectPetPanel") != null);
		PickPetAndEnter();

		Assert.Equal("[00deff]云天行", Text("WorldLayer/hero/PlayerHUD/Table/Mark_1/NpcNameLabel2"));
		Transform hero = Find("WorldLayer/hero").transform;
		Assert.Equal(32f, Mathf.Ceil(hero.position.x));
		Assert.Equal(18f, Mathf.Ceil(hero.position.z));
		string pane = "UILayer/MainUI(Clone)/MainUIObject/TopLeftAnchor/PlayerInfoPane/";
		Assert.Equal("1", Text(pane + "LvLabel"));
		Until(() => Text(pane + "SilverLabel") == "1000");
	}

	[Fact]
	public void RoleNameTakenOrEmptyIsRefused()
	{
		StartClient();
		LogIn("first");
		Assert.True(TryName("云天行"));
		PickPetAndEnter();

		ExitGameScript.Instance.HanderRelogin();
		Until(() => Find(LOGIN + "StartGameBtn") != null);
		LogIn("second");
		Assert.False(TryName("云天行"));
		Assert.Equal("角色名已被使用", Text(ROLE + "ChoseRole/ErrorLabel"));
		Assert.False(TryName(""));
		Assert.Equal("角色名不能为空", Text(ROLE + "ChoseRole/ErrorLabel"));
		Assert.True(TryName("李逍遥"));
	}
}
