using System;
using System.Collections.Generic;
using System.Net.Sockets;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using UnityEngine;
using Xunit;
using ProtobufUtilsNet = com.obrevel.xy.proto.ProtobufUtilsNet;

// Group F through the game as the start joins it: chat, mail, friends. Another player is a role that the test logs in
// over its own socket to the same server, speaking the protocol as a plain client.
public class SocialGroupTests : Play, IDisposable
{
	const string MAIN = "UILayer/MainUI(Clone)/";
	const string CHAT = "UILayer/ChatPanelPrefab(Clone)/";
	const string TEST = "UILayer/TestModulePrefab(Clone)/";
	const string MENU = "UILayer/NewMainModulePrefab(Clone)/TabViewContainer/";
	const string SYSTEM_MAIL = MENU + "ContentLocator/MailSystemContentPanePrefab(Clone)/";
	const string MAIL = MENU + "ContentLocator/MailContentPanePrefab(Clone)/";
	const string SEARCH = MENU + "ContentLocator/FriendSearchContentPanePrefab(Clone)/";
	const string FRIENDS = MENU + "ContentLocator/FriendContentPanePrefab(Clone)/";
	const string INFO = "UILayer/FriendInfoWinPrefab(Clone)/";
	const string PRESENT = "UILayer/PresentModulePrefab(Clone)/";

	/// <summary>Another player: a role logged in on its own connection to the server the client uses.</summary>
	sealed class OtherRole : IDisposable
	{
		readonly TcpClient _client;
		readonly NetworkStream _stream;
		int _serial;
		public string id;
		public readonly List<object> notifies = new List<object>();

		public OtherRole(string account, string nickname)
		{
			ServerInfo server = ServerManager.Instance.GetServerInfo();
			_client = new TcpClient(server.host, server.port);
			_stream = _client.GetStream();
			ProtoByteArray join = new ProtoByteArray();
			join.WriteUnsignedInt(1);
			join.WriteUTF("other role");
			Send(HaConnector.JOIN, join);
			Read();
			Send(HaConnector.QUERY_SERVICES, new ProtoByteArray());
			Read();
			id = ((XYPlayerDto)Call("/player/newLogin", account, "127.0.0.1")).id;
			Assert.IsType<SuccessResponse>(Call("/player/alter", nickname, 1, 1, 0));
		}

		public void Dispose()
		{
			_client.Close();
		}

		/// <summary>Sends the request and reads until its answer; the notifies read meanwhile are kept.</summary>
		public GeneralResponse Call(string action, params object[] args)
		{
			GeneralRequest request = new GeneralRequest();
			request.action = action;
			request.xparams = new List<object>(args);
			request.serial = ++_serial;
			byte[] data = ProtobufUtilsNet.packIntoData(request);
			ProtoByteArray body = new ProtoByteArray();
			body.WriteUTF("xy");
			body.WriteUnsignedInt(0);
			body.WriteBytes(data, 0, data.Length);
			Send(HaConnector.MESSAGE, body);
			while (true)
			{
				object message = Message(Read());
				GeneralResponse reply = message as GeneralResponse;
				if (reply != null && reply.serial == request.serial) return reply;
				notifies.Add(message);
			}
		}

		/// <summary>The first notify of type T that matches among those the server has pushed so far, or null (the
		/// caller runs the game's frames meanwhile, e.g. in Until).</summary>
		public T Pushed<T>(Predicate<T> match) where T : class
		{
			while (_stream.DataAvailable) notifies.Add(Message(Read()));
			return (T)notifies.Find(n => n is T && match((T)n));
		}

		static object Message(ProtoByteArray body)
		{
			body.ReadUTF();
			body.ReadUnsignedInt();
			byte[] payload = new byte[body.BytesAvailable];
			body.ReadBytes(payload, 0, payload.Length);
			return ProtobufUtilsNet.parseTypedMessageFrom(payload);
		}

		void Send(int type, ProtoByteArray body)
		{
			byte[] data = body.ToArray();
			ProtoByteArray packet = new ProtoByteArray();
			packet.WriteUnsignedInt((uint)(HaConnector.HEADER_SIZE + data.Length));
			packet.WriteUnsignedInt(0);
			packet.WriteUnsignedInt(0);
			packet.WriteBytes(new byte[] { (byte)type, 0, 0, 0 }, 0, 4);
			packet.WriteBytes(data, 0, data.Length);
			byte[] bytes = packet.ToArray();
			_stream.Write(bytes, 0, bytes.Length);
		}

		ProtoByteArray Read()
		{
			byte[] head = new byte[HaConnector.HEADER_SIZE];
			Fill(head);
			byte[] body = new byte[new ProtoByteArray(head).ReadUnsignedInt() - HaConnector.HEADER_SIZE];
			Fill(body);
			return new ProtoByteArray(body);
		}

		void Fill(byte[] buffer)
		{
			for (int read = 0, n; read < buffer.Length; read += n)
			{
				n = _stream.Read(buffer, read, buffer.Length - read);
				if (n <= 0) throw new System.IO.IOException("the server closed the link");
			}
		}
	}

	/// <summary>The main menu is closed as the user closes it (its tab content lets go of the models), then the session
	/// ends.</summary>
	void IDisposable.Dispose()
	{
		if (Find(MENU + "ClosePanel/CloseButton") != null) ClickAndWait(MENU + "ClosePanel/CloseButton");
		Dispose();
	}

	/// <summary>Whether a label under path shows text.</summary>
	static bool Shows(string path, string text)
	{
		GameObject root = Find(path);
		if (root == null) return false;
		foreach (UILabel label in root.GetComponentsInChildren<UILabel>())
		{
			if (label.text == text) return true;
		}
		return false;
	}

	/// <summary>Clicks, then runs the frames a user waits before the next click (the screen's Start runs).</summary>
	static void ClickAndWait(string path)
	{
		Click(path);
		for (int i = 0; i < 5; i++) FrameLoop.Tick(1f / 30f);
	}

	/// <summary>Sends a GM command from the test window of the main UI.</summary>
	static void Gm(string command)
	{
		if (Find(TEST + "Command") == null) ClickAndWait(MAIN + "MainUIObject/TopLeftAnchor/PlayerInfoPane/TestBtn");
		Find(TEST + "Command").GetComponent<UIInput>().text = string.Empty;
		Type(TEST + "Command", command);
		Click(TEST + "SubmitBtn");
	}

	// The chat opens from the main UI; a player's line and a system line said before it opened show; an empty line is refused, a typed one
	// reaches the other player and shows in the panel.
	[Fact]
	public void ChatSendsALineAndShowsAnotherPlayersLine()
	{
		EnterCity("f3chat", "聊天员");
		Gm("#add_player_exp 20000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 8);
		int systemLines = ChatController.Instance.SystemMesssages;
		Gm("#system_channel 今晚八点维护");
		Until(() => ChatController.Instance.SystemMesssages == systemLines + 1);
		ClickAndWait(TEST + "CloseBtn");
		using (OtherRole other = new OtherRole("f3other", "路人甲"))
		{
			other.Call("/gm/execute", "#add_player_exp 20000");
			int playerLines = ChatController.Instance.PlayerMessages;
			Assert.IsType<SuccessResponse>(other.Call("/chat/talk", 1, "", "早上好"));
			Until(() => ChatController.Instance.PlayerMessages == playerLines + 1);

			ClickAndWait(MAIN + "BottomRightAnchor/ChatBtn");
			Assert.True(Shows(CHAT + "PlayerChat/Table", "早上好"));
			// The panel opens on the channel it was left on (in this process, maybe another test's).
			for (int i = 0; i < 3 && Text(CHAT + "SendChannel/Label") != "世"; i++) ClickAndWait(CHAT + "SendChannel");
			Assert.True(Shows(CHAT + "SystemChat/Table", "今晚八点维护"));
			ClickAndWait(CHAT + "SendBtn");
			Assert.True(TipShown("消息不能为空"));

			Type(CHAT + "Input", "大家好");
			ClickAndWait(CHAT + "SendBtn");
			Until(() => Shows(CHAT + "PlayerChat/Table", "大家好"));
			Assert.Equal(string.Empty, Find(CHAT + "Input").GetComponent<UIInput>().text);
			Until(() => other.Pushed<ChannelTalk>(t => t.sayerName == "聊天员") != null);
			Dictionary<string, object> said = (Dictionary<string, object>)MiniJSON.Json.Deserialize(other.Pushed<ChannelTalk>(t => t.sayerName == "聊天员").message);
			Assert.Equal("大家好", ((Dictionary<string, object>)((List<object>)said["content"])[0])["content"]);
		}
	}

	// Rules: the world channel is refused below grade 8; a private line goes by name, refused for a name nobody holds,
	// and reaches only its listener.
	[Fact]
	public void WorldChatNeedsTheGradeAndPrivateLinesGoByName()
	{
		EnterCity("f3rule", "新来的");
		using (OtherRole other = new OtherRole("f3friend", "路人乙"))
		{
			ClickAndWait(MAIN + "BottomRightAnchor/ChatBtn");
			Type(CHAT + "Input", "有人吗");
			ClickAndWait(CHAT + "SendBtn");
			Assert.True(TipShown("8级才能发言"));

			ClickAndWait(CHAT + "SendChannel");
			ClickAndWait(CHAT + "SendChannel");
			Assert.Equal("私", Text(CHAT + "SendChannel/Label"));
			Type(CHAT + "PrivateName", "无名氏");
			ClickAndWait(CHAT + "SendBtn");
			Until(() => TipShown("玩家不存在"));

			Find(CHAT + "PrivateName").GetComponent<UIInput>().text = string.Empty;
			Type(CHAT + "PrivateName", "路人乙");
			Type(CHAT + "Input", "在吗");
			ClickAndWait(CHAT + "SendBtn");
			Until(() => other.Pushed<ChannelTalk>(t => t.sayerName == "新来的") != null);
			ChannelTalk heard = other.Pushed<ChannelTalk>(t => t.sayerName == "新来的");
			Assert.Equal(ChannelTalk.ChannelType_PrivalChannel, heard.channelType);
			Assert.Equal("路人乙", heard.listenerName);
			Until(() => Shows(CHAT + "PlayerChat/Table", "在吗"));
		}
	}

	// A pet of the role's picked in the chat's pet selector is shown on the world channel, to the others too; a pet
	// the role doesn't have is refused.
	[Fact]
	public void ChatShowsAPetOfTheRole()
	{
		EnterCity("f3pet", "晒宠员");
		Gm("#add_player_exp 20000");
		Until(() => PlayerModel.Instance.GetPlayer().grade >= 8);
		ClickAndWait(TEST + "CloseBtn");
		using (OtherRole other = new OtherRole("f3watch", "看客"))
		{
			other.Call("/gm/execute", "#add_player_exp 20000");
			Assert.IsType<ErrorResponse>(other.Call("/chat/channelShow", 1, 2, "no-such-pet", ""));

			ClickAndWait(MAIN + "BottomRightAnchor/ChatBtn");
			for (int i = 0; i < 3 && Text(CHAT + "SendChannel/Label") != "世"; i++) ClickAndWait(CHAT + "SendChannel");
			ClickAndWait(CHAT + "PetBtn");
			PetTextureCell cell = System.Array.Find(Find(CHAT + "SelectorPanel").GetComponentsInChildren<PetTextureCell>(), c => c.gameObject.activeSelf);
			UICamera.Click(cell.gameObject);
			Until(() => other.Pushed<ChannelShowPet>(n => n.ct.sayerName == "晒宠员") != null);
			ChannelShowPet shown = other.Pushed<ChannelShowPet>(n => n.ct.sayerName == "晒宠员");
			Assert.Equal(PetCageModel.Instance.getPets()[0].petId, shown.petId);
			Until(() => Shows(CHAT + "PlayerChat/Table", "[" + PetCageModel.Instance.getPets()[0].name + " "));
			Assert.Null(Find(CHAT + "SelectorPanel/ChatPetSelector(Clone)"));
		}
	}

	// Guild channel: a role without a guild is refused; a member's line on 帮 reaches the guild's other member, and
	// a member's line shows in the panel as 【帮会】.
	[Fact]
	public void GuildChannelLineReachesTheGuildsMembers()
	{
		EnterCity("f3guild", "帮众甲");
		using (OtherRole other = new OtherRole("f3boss", "帮主乙"))
		{
			Assert.IsType<ErrorResponse>(other.Call("/chat/talk", 3, "", "有人吗"));
			other.Call("/gm/execute", "#add_player_exp 200000");
			other.Call("/gm/execute", "#add_silver 20000");
			Assert.IsType<GuildDto>(other.Call("/guild/createNewGuild", "天下会"));
			other.Call("/guild/invite", PlayerModel.Instance.GetPlayerId());
			Until(() => Find("UILayer/ConfirmWindow(Clone)/OkButton") != null);
			Click("UILayer/ConfirmWindow(Clone)/OkButton");
			Until(() => PlayerModel.Instance.hasGuild());

			ClickAndWait(MAIN + "BottomRightAnchor/ChatBtn");
			for (int i = 0; i < 3 && Text(CHAT + "SendChannel/Label") != "帮"; i++) ClickAndWait(CHAT + "SendChannel");
			Type(CHAT + "Input", "帮会的兄弟们好");
			ClickAndWait(CHAT + "SendBtn");
			Until(() => other.Pushed<ChannelTalk>(t => t.sayerName == "帮众甲") != null);
			Assert.Equal(ChannelTalk.ChannelType_GuildChannel, other.Pushed<ChannelTalk>(t => t.sayerName == "帮众甲").channelType);

			Assert.IsType<SuccessResponse>(other.Call("/chat/talk", 3, "", "欢迎入帮"));
			Until(() => Shows(CHAT + "PlayerChat/Table", "欢迎入帮"));
			Assert.True(Shows(CHAT + "PlayerChat/Table", "【帮会】"));
		}
	}

	/// <summary>Opens the main menu's social tab from the main UI, then its sub-tab.</summary>
	static void OpenSocial(string subTab)
	{
		ClickAndWait(MAIN + "MainUIObject/BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		ClickAndWait(MENU + "TabBarGroup/TabBar/Social(Clone)");
		ClickAndWait(MENU + "TabBar(Clone)/" + subTab);
	}

	// The system mail's silver is taken (the mail can't be deleted before), then the mail is deleted.
	[Fact]
	public void SystemMailAttachmentIsTakenThenTheMailDeleted()
	{
		EnterCity("f2sys", "收信员");
		int silver = PlayerModel.Instance.GetPlayer().wealth.silver;
		OpenSocial("3TabButton_Tab_Mail_System");
		Until(() => Find(SYSTEM_MAIL + "List/Grid/MailItemPrefab(Clone)") != null);
		Assert.Equal("500", Text(SYSTEM_MAIL + "Wealth/1/Label"));
		ClickAndWait(SYSTEM_MAIL + "DelBtn");
		Assert.True(TipShown("请先领取附件"));

		ClickAndWait(SYSTEM_MAIL + "ReceiveBtn");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.silver == silver + 500);
		Assert.Null(Find(SYSTEM_MAIL + "ReceiveBtn"));
		ClickAndWait(SYSTEM_MAIL + "DelBtn");
		Until(() => Find(SYSTEM_MAIL + "List/Grid/MailItemPrefab(Clone)") == null);
	}

	// Mail and the new-mail guide: another player's mail arrives (a tip and the guide's icon tell of it); the icon opens
	// the letters tab, where the mail shows and is read.
	[Fact]
	public void AnotherPlayersMailIsListedAndRead()
	{
		EnterCity("f2mail", "读信员");
		using (OtherRole other = new OtherRole("f2other", "寄信人"))
		{
			Assert.IsType<ErrorResponse>(other.Call("/mail/send", "没有这个人", "问候", "你好"));
			Assert.IsType<SuccessResponse>(other.Call("/mail/send", "读信员", "问候", "明天见"));
			Until(() => TipShown("您有新邮件") && Find(MAIN + "GuideUIAnchor/GuideNewMailButton(Clone)") != null);
			ClickAndWait(MAIN + "GuideUIAnchor/GuideNewMailButton(Clone)");
			Until(() => Find(MAIL + "List/Grid/MailItemPrefab(Clone)") != null);
			Assert.Null(Find(MAIN + "GuideUIAnchor/GuideNewMailButton(Clone)"));
			Assert.StartsWith("明天见", Text(MAIL + "MailLabel"));
			Assert.Contains("寄信人", Text(MAIL + "List/Grid/MailItemPrefab(Clone)/NameLabel"));
		}
	}

	// The new-mail guide while the main menu hides the main UI: its icon is made all the same and shows when the menu closes.
	[Fact]
	public void MailArrivingBehindTheMainMenuShowsItsIconAfter()
	{
		EnterCity("f2hidden", "收信员");
		ClickAndWait(MAIN + "MainUIObject/BottomLeftAnchor/MainBtn/OpenGroup/BtnGroup/3/4_Player");
		Until(() => Find("UILayer/NewMainModulePrefab(Clone)") != null);
		using (OtherRole other = new OtherRole("f2hider", "送信人"))
		{
			Assert.IsType<SuccessResponse>(other.Call("/mail/send", "收信员", "问候", "在吗"));
			Until(() => TipShown("您有新邮件"));
		}
		ClickAndWait("UILayer/NewMainModulePrefab(Clone)/TabViewContainer/ClosePanel/CloseButton");
		Until(() => Find(MAIN + "GuideUIAnchor/GuideNewMailButton(Clone)") != null && Find(MAIN + "GuideUIAnchor/GuideNewMailButton(Clone)").activeInHierarchy);
	}

	/// <summary>The other role's invite mail (from fromName), by its mail box.</summary>
	static MailDto InviteMail(OtherRole other, string fromName)
	{
		foreach (object item in ((DataList)other.Call("/mail/mine")).items)
		{
			MailDto mail = (MailDto)item;
			if (mail.type == MailDto.MailType_Invite && mail.fromName == fromName) return mail;
		}
		return null;
	}

	// A player found by name in the search tab is invited (oneself refused); once the other agrees, the friend shows
	// in the friends tab.
	[Fact]
	public void PlayerFoundByNameIsInvitedAndBecomesAFriend()
	{
		EnterCity("f1find", "交友员");
		using (OtherRole other = new OtherRole("f1other", "好友甲"))
		{
			OpenSocial("4TabButton_Tab_Mail_Search");
			Until(() => Shows(SEARCH + "List/Table", "好友甲"));
			Type(SEARCH + "NameInput", "交友员");
			ClickAndWait(SEARCH + "InviteBtn");
			Until(() => TipShown("不能添加自己为好友"));
			Find(SEARCH + "NameInput").GetComponent<UIInput>().text = string.Empty;
			Type(SEARCH + "NameInput", "好友甲");
			ClickAndWait(SEARCH + "InviteBtn");
			Until(() => TipShown("成功邀请玩家:好友甲"));

			MailDto invite = InviteMail(other, "交友员");
			Assert.IsType<FriendRelationDto>(other.Call("/friend/agree", invite.id));
			Until(() => TipShown("您有新邮件"));
			ClickAndWait(MENU + "TabBar(Clone)/1TabButton_Tab_Mail_Friend");
			Until(() => Shows(FRIENDS + "List/Table", "好友甲"));
		}
	}

	// An invite mail is agreed in the letters tab; the friend's window gives flowers (refused without the prop or
	// the gold, then bought with gold), and removes the friend, who is told.
	[Fact]
	public void FriendGetsFlowersAndIsRemoved()
	{
		EnterCity("f1gift", "送花员");
		Gm("#add_gold 10");
		Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 10);
		ClickAndWait(TEST + "CloseBtn");
		using (OtherRole other = new OtherRole("f1friend", "好友乙"))
		{
			Assert.IsType<SuccessResponse>(other.Call("/friend/inviteByNickname", "送花员"));
			OpenSocial("2TabButton_Tab_Mail_All");
			Until(() => Find(MAIL + "ReplyBtn") != null && Text(MAIL + "ReplyBtn/Label") == "同意");
			ClickAndWait(MAIL + "ReplyBtn");
			Until(() => TipShown("同意玩家好友乙的好友邀请"));
			ClickAndWait(MENU + "TabBar(Clone)/1TabButton_Tab_Mail_Friend");
			Until(() => Find(FRIENDS + "List/Table/FriendCellPrefab(Clone)") != null);

			ClickAndWait(FRIENDS + "List/Table/FriendCellPrefab(Clone)");
			Assert.StartsWith("好友乙", Text(INFO + "NameLabel"));
			ClickAndWait(INFO + "PresentBtn");
			ClickAndWait(PRESENT + "DonateBtn");
			Until(() => TipShown("鲜花不足"));
			ClickAndWait(PRESENT + "Cash");
			for (int i = 0; i < 5; i++) ClickAndWait(PRESENT + "AddBtn");
			ClickAndWait(PRESENT + "DonateBtn");
			Until(() => TipShown("元宝不足"));
			ClickAndWait(PRESENT + "SubBtn");
			ClickAndWait(PRESENT + "DonateBtn");
			Until(() => TipShown("成功赠送5朵鲜花"));
			Until(() => PlayerModel.Instance.GetPlayer().wealth.gold == 0);
			Until(() => other.Pushed<CharmUpdateNotify>(n => n.charm == 5) != null);

			ClickAndWait(INFO + "RemoveBtn");
			Until(() => Find(FRIENDS + "List/Table/FriendCellPrefab(Clone)") == null);
			Until(() => other.Pushed<FriendRemoveNotify>(n => n.friendId == PlayerModel.Instance.GetPlayerId()) != null);
		}
	}
}
