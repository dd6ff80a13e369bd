using UnityEngine;
using Xunit;

// Group V through the game as the start joins it: the arena against another role the server stand-in holds.
public class VersusTests : Play
{
	const string MAIN = "UILayer/MainUI(Clone)/MainUIObject/";
	const string ARENA = "UILayer/ChallengePrefab(Clone)/ChallengeContentPane/";
	const string BATTLE = "UILayer/BattleSceneUIPrefab(Clone)/";

	/// <summary>Whether a tip that starts with text stands on the screen.</summary>
	static bool TipShown(string text)
	{
		foreach (Transform t in Find("UILayer").GetComponentsInChildren<Transform>())
		{
			UILabel label = t.GetComponent<UILabel>();
			if (t.name == "TipLabelPrefab(Clone)" && label != null && label.text.StartsWith(text)) return true;
		}
		return false;
	}

	/// <summary>A tap, and the frames until the next one (as the host's click runs them).</summary>
	static void Tap(string path)
	{
		Click(path);
		for (int i = 0; i < 5; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>The arena from the main UI's cave button and the cave's arena entry.</summary>
	static void OpenArena()
	{
		Until(() => !UIManager.UILOCK);
		Tap(MAIN + "BottomLeftAnchor/MainBtn/ActivityGroup/Dongfu");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/dyc_button") != null);
		Tap("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ContentLocator/DongfuContainer(Clone)/dyc_button");
		Until(() => Find(ARENA + "CountLabel") != null && Text(ARENA + "CountLabel").Contains("/"));
	}

	/// <summary>The arena cell showing that name.</summary>
	static string Cell(string nickname)
	{
		for (int i = 1; i <= 5; i++)
			if (Text(ARENA + "EnemyGroup/ChallengeCell_" + i + "/NameLabel") == nickname) return ARENA + "EnemyGroup/ChallengeCell_" + i;
		return null;
	}

	static string Field(MonsterController.MonsterSide side)
	{
		return "BattleLayer/BattleScene/BattleController/" + BattleManager.Instance.GetBattleController().GetMonsters(side, true)[0].name;
	}

	// V1: the arena lists the other role above the new one; a challenge of it is fought round by round to the PvP
	// report (one's own cell is refused); the server counts the challenge, keeps the record and gives the winner the better rank.
	[Fact]
	public void ArenaChallengeIsFoughtToTheReport()
	{
		StartClient();
		using (OtherClient other = new OtherClient())
		{
			other.Send("/player/newLogin", "v1other", "127.0.0.1");
			other.Send("/player/alter", "擂主甲", 1, 1, 0);
			Until(() => GameServer.GameServerStub.PlayerOnline("擂主甲") != null);
			LogIn("v1user");
			Assert.True(TryName("挑战乙"));
			PickPetAndEnter();
			OpenArena();
			GameServer.PlayerState me = GameServer.GameServerStub.PlayerOnline("挑战乙");
			GameServer.PlayerState them = GameServer.GameServerStub.PlayerOnline("擂主甲");
			Assert.True(them.challengeRank < me.challengeRank);
			Assert.Contains("5/5", Text(ARENA + "CountLabel"));
			string cell = Cell("擂主甲");
			Assert.NotNull(cell);
			// one's own cell is refused
			Tap(Cell("挑战乙"));
			Until(() => TipShown("不可以挑战自己"));
			Assert.Equal(0, me.challengeUsed);

			Tap(cell);
			Until(() => BattleManager.Instance.GetBattleController() != null && BattleManager.Instance.GetBattleController().GetMonsters(MonsterController.MonsterSide.Enemy, true).Count > 0
				&& Find(BATTLE + "Anchor-Right/InstructionPanel/BattleButton") != null);
			System.DateTime start = System.DateTime.UtcNow;
			Until(() => System.DateTime.UtcNow > start.AddSeconds(1.5));
			Assert.Equal(1, me.challengeUsed);
			BattleController bc = BattleManager.Instance.GetBattleController();
			while (Find("UILayer/PvPGameReportPrefab(Clone)") == null)
			{
				Tap(Field(MonsterController.MonsterSide.Player));
				Tap(BATTLE + "Anchor-Left_Center/SkillPanel/Skill1");
				Tap(Field(MonsterController.MonsterSide.Enemy));
				Until(() => bc.battleState == BattleController.BattleSceneStat.BATTLE_READY || Find("UILayer/PvPGameReportPrefab(Clone)") != null);
			}
			Assert.Equal("擂主甲", Text("UILayer/PvPGameReportPrefab(Clone)/Enemy/NameLabel"));
			Assert.Single(me.challengeRecords);
			Assert.Single(them.challengeRecords);
			bool won = me.challengeRecords[0].result == com.obrevel.xy.modules.challenge.dto.ChallengeRecordDto.ChallengeResult_Win;
			Assert.Equal(won ? "win" : "final", Find("UILayer/PvPGameReportPrefab(Clone)/Self/ResultSprite").GetComponent<UISprite>().spriteName);
			Assert.Equal(won, me.challengeRank < them.challengeRank);
			Tap("UILayer/PvPGameReportPrefab(Clone)/CloseBtn");
			Until(() => !BattleManager.IsBattlePlaying());
		}
	}

	/// <summary>A second game connection to the server stand-in, sending requests in the client's framing (its answers
	/// are left unread).</summary>
	sealed class OtherClient : System.IDisposable
	{
		readonly System.Net.Sockets.TcpClient _client = new System.Net.Sockets.TcpClient("127.0.0.1", GameServer.GameServerStub.Port);
		int _serial;

		public void Send(string action, params object[] args)
		{
			cn.gecko.broadcast.GeneralRequest request = new cn.gecko.broadcast.GeneralRequest();
			request.action = action;
			request.xparams = new System.Collections.Generic.List<object>(args);
			request.serial = ++_serial;
			byte[] data = com.obrevel.xy.proto.ProtobufUtilsNet.packIntoData(request);
			ProtoByteArray body = new ProtoByteArray();
			body.WriteUTF(GameServer.GameServerStub.SERVICE_ID);
			body.WriteUnsignedInt(0);
			body.WriteBytes(data, 0, data.Length);
			byte[] b = body.ToArray();
			ProtoByteArray packet = new ProtoByteArray();
			packet.WriteUnsignedInt((uint)(HaConnector.HEADER_SIZE + b.Length));
			packet.WriteUnsignedInt(0);
			packet.WriteUnsignedInt(0);
			packet.WriteBytes(new byte[] { (byte)HaConnector.MESSAGE, 0, 0, 0 }, 0, 4);
			packet.WriteBytes(b, 0, b.Length);
			byte[] bytes = packet.ToArray();
			_client.GetStream().Write(bytes, 0, bytes.Length);
		}

		public void Dispose()
		{
			_client.Close();
		}
	}
}
