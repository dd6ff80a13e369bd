// Stand-in for the game server's handlers of ChatService (not the real server): a line said on the world channel
// reaches every logged-in role, a guild line the members of the sayer's guild, a private line its listener and the sayer; a shown
// prop, equipment or pet goes out as its show notify.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The grade from which a role may speak on the world channel (the chat panel says the same).</summary>
		const int WORLD_CHAT_GRADE = 8;

		void RegisterChat()
		{
			_handlers["/chat/talk"] = ChatTalk;
			_handlers["/chat/channelShow"] = ChatChannelShow;
		}

		/// <summary>talk(channelType, toId, message): refused when the line is empty, the world channel below its grade,
		/// the guild channel without a guild, or the private listener is unknown or not logged in.</summary>
		GeneralResponse ChatTalk(Session session, List<object> args)
		{
			string message = args.Count > 2 ? args[2] as string : null;
			if (string.IsNullOrEmpty(message) || message.Trim().Length == 0)
			{
				return Error("消息不能为空");
			}
			ChannelTalk talk;
			string refused = ChatSay(session, Convert.ToInt32(args[0]), args[1] as string, message, out talk);
			if (refused != null)
			{
				return Error(refused);
			}
			ChatDeliver(session, talk, talk);
			return new SuccessResponse();
		}

		/// <summary>channelShow(channelType, showType, showId, toId): shows one of the role's props (by its item id),
		/// equipment (by its unique id) or pets (by its id); refused when the role holds none such.</summary>
		GeneralResponse ChatChannelShow(Session session, List<object> args)
		{
			PlayerState p = session.player;
			int showType = Convert.ToInt32(args[1]);
			string showId = args[2] as string;
			object shown;
			ChannelTalk talk = null;
			int propId;
			PackItemDto equipment;
			PetDto pet;
			if (showType == ChannelShowPet.ChannelShowType_Props && int.TryParse(showId, out propId) && p.BagCount(propId) > 0)
			{
				ChannelShowProp show = new ChannelShowProp();
				show.propId = propId;
				shown = show;
			}
			else if (showType == ChannelShowPet.ChannelShowType_Equipment && (equipment = p.BagFindUnique(showId)) != null && equipment.extra is EquipmentDto)
			{
				ChannelShowEquipment show = new ChannelShowEquipment();
				show.equipmentDto = (EquipmentDto)equipment.extra;
				shown = show;
			}
			else if (showType == ChannelShowPet.ChannelShowType_Pet && (pet = FindPet(p, showId)) != null)
			{
				ChannelShowPet show = new ChannelShowPet();
				show.playerPetId = showId;
				show.petId = pet.petId;
				show.petGrade = pet.grade;
				shown = show;
			}
			else
			{
				return Error(showType == ChannelShowPet.ChannelShowType_Pet ? "没有这只宠物" : "背包里没有这件物品");
			}
			string refused = ChatSay(session, Convert.ToInt32(args[0]), args[3] as string, string.Empty, out talk);
			if (refused != null)
			{
				return Error(refused);
			}
			if (shown is ChannelShowProp) ((ChannelShowProp)shown).ct = talk;
			if (shown is ChannelShowEquipment) ((ChannelShowEquipment)shown).channelTalk = talk;
			if (shown is ChannelShowPet) ((ChannelShowPet)shown).ct = talk;
			ChatDeliver(session, talk, shown);
			return new SuccessResponse();
		}

		/// <summary>The talk of the session's role on that channel (toId: the private listener); null, or why not.</summary>
		string ChatSay(Session session, int channelType, string toId, string message, out ChannelTalk talk)
		{
			PlayerState p = session.player;
			talk = new ChannelTalk();
			talk.sayerId = p.id;
			talk.sayerName = p.nickname;
			talk.message = message;
			talk.channelType = channelType;
			switch (channelType)
			{
				case ChannelTalk.ChannelType_WorldChannel:
					return p.grade < WORLD_CHAT_GRADE ? WORLD_CHAT_GRADE + "级才能发言" : null;
				case ChannelTalk.ChannelType_PrivalChannel:
					PlayerState listener = string.IsNullOrEmpty(toId) ? null : _players.ById(toId);
					if (listener == null)
					{
						return "玩家不存在";
					}
					if (listener == p)
					{
						return "不能对自己说话";
					}
					talk.listenerId = listener.id;
					talk.listenerName = listener.nickname;
					return null;
				case ChannelTalk.ChannelType_GuildChannel:
					return GuildOf(p) == null ? "加入帮会才能发言" : null;
				default:
					return "不能在这个频道发言";
			}
		}

		/// <summary>Says the content on the system channel to every logged-in role.</summary>
		void ChatSystemChannel(string content)
		{
			ChannelTalk talk = new ChannelTalk();
			talk.message = content;
			talk.channelType = ChannelTalk.ChannelType_SystemChannel;
			foreach (PlayerState role in _players.Roles()) GameServerStub.PushTo(role.id, talk);
		}

		/// <summary>Pushes the notify to the talk's listeners: the sayer (after the answer), and the private listener, the
		/// other members of the sayer's guild or every other logged-in role.</summary>
		void ChatDeliver(Session session, ChannelTalk talk, object notify)
		{
			if (talk.channelType == ChannelTalk.ChannelType_GuildChannel)
			{
				TellGuild(session, GuildOf(session.player), notify);
				return;
			}
			session.notifies.Add(notify);
			if (talk.channelType == ChannelTalk.ChannelType_PrivalChannel)
			{
				GameServerStub.PushTo(talk.listenerId, notify);
				return;
			}
			foreach (PlayerState other in _players.Roles())
			{
				if (other != session.player) GameServerStub.PushTo(other.id, notify);
			}
		}
	}
}
