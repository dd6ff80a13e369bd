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

	/// <summary>A role that played before (made elsewhere, it entered the world and went on to 青竹林) logs in again: the
	/// main UI names the scene and puts up the online reward, though the server, having answered the entry's requests
	/// before, now answers them at once.</summary>
	[Fact]
	public void ReturningRoleEntersWithSceneNameAndOnlineReward()
	{
		StartClient();
		GameServer.PlayerState p = null;
		using (OtherClient other = new OtherClient())
		{
			other.MakeRole("back1", "云天行");
			Until(() => (p = GameServer.GameServerStub.PlayerOnline("云天行")) != null);
			other.Send("/backpack/getBackpack");
			other.Send("/mission/enter");
			other.Send("/scene/transmit", 1002);
			Until(() => p.sceneId == 1002);
		}
		Until(() => p.offlineAt != null);
		Find(LOGIN + "Account/NameInput").GetComponent<UIInput>().text = "back1";
		FrameLoop.Tick(1f / 30f);
		Click(LOGIN + "StartGameBtn");
		string top = "UILayer/MainUI(Clone)/MainUIObject/TopRightAnchor/";
		Until(() => Find(top + "ScenesName") != null && Text(top + "ScenesName") == "青竹林" && Find(top + "ActivityGroup/6_OnLineRewardBtn") != null);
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

	/// <summary>The server answers the table versions with an error: the client loads every table anew and the role
	/// screen shows.</summary>
	[Fact]
	public void TableVersionsRefusedStillLoadsTheTables()
	{
		StartClient();
		const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static;
		object actions = typeof(GameServer.GameServerStub).GetField("s_Actions", Any).GetValue(null);
		var handlers = (System.Collections.Generic.Dictionary<string, System.Func<GameServer.Session, System.Collections.Generic.List<object>, cn.gecko.broadcast.GeneralResponse>>)
			typeof(GameServer.Actions).GetField("_handlers", Any).GetValue(actions);
		handlers["/staticData/dataTableVersions"] = (session, args) => GameServer.Actions.Error("versions unavailable");
		LogIn("versions1");
		Assert.True(TryName("云天行"));
	}
}
