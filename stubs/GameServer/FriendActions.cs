// Stand-in for the game server's handlers of FriendService (not the real server): the friend list, an invite by name
// sent as an invite mail, agreeing to it (both become friends, the inviter told by notify and system mail), removing a
// friend, random players to invite, and flowers given to a friend for the flower prop's price in gold.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.commons.data;
using cn.gecko.player.data;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.modules.mail.data;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>How many players the search tab is offered.</summary>
		const int RANDOM_PLAYERS = 10;
		/// <summary>The TraceType rows of flowers bought for a friend and of the charm they bring.</summary>
		const int TRACE_DONATE = 27002;
		const int TRACE_CHARM = 27003;

		void RegisterFriend()
		{
			_handlers["/friend/enter"] = FriendEnter;
			_handlers["/friend/inviteByNickname"] = FriendInviteByNickname;
			_handlers["/friend/agree"] = FriendAgree;
			_handlers["/friend/remove"] = FriendRemove;
			_handlers["/friend/randomPlayers"] = FriendRandomPlayers;
			_handlers["/friend/donate"] = FriendDonate;
			_handlers["/friend/charmList"] = FriendCharmList;
		}

		/// <summary>enter(): the role's friends.</summary>
		GeneralResponse FriendEnter(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerFriendDto dto = new PlayerFriendDto();
			dto.friendRelations = new List<FriendRelationDto>();
			lock (p.friends)
			{
				foreach (KeyValuePair<string, long> f in p.friends)
				{
					PlayerState friend = _players.ById(f.Key);
					if (friend != null) dto.friendRelations.Add(Relation(friend, f.Value));
				}
			}
			return dto;
		}

		/// <summary>inviteByNickname(nickname): sends the role of that name an invite mail; refused for an unknown name,
		/// the role itself, a friend already, or a full friend list (ExpGrade.maxFriendCount of the role's grade).</summary>
		GeneralResponse FriendInviteByNickname(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string nickname = args.Count > 0 ? args[0] as string : null;
			PlayerState to = _players.ByName(nickname);
			if (to == null)
			{
				return Error("玩家不存在");
			}
			if (to == p)
			{
				return Error("不能添加自己为好友");
			}
			if (p.friends.ContainsKey(to.id))
			{
				return Error(nickname + "已经是您的好友");
			}
			string full = FriendsFull(p);
			if (full != null)
			{
				return Error(full);
			}
			if (to.mails.Exists(m => m.type == MailDto.MailType_Invite && m.fromId == p.id))
			{
				return Error("已经邀请过" + nickname);
			}
			MailDto mail = TemplateMail(MailTemeplate.MailTemeplateType_FriendInviteRequest, MailDto.MailType_Invite, p.nickname);
			if (mail == null)
			{
				return Error("邀请失败");
			}
			mail.fromId = p.id;
			mail.fromName = p.nickname;
			DeliverMail(to, mail);
			return new SuccessResponse();
		}

		/// <summary>agree(mailId): the invite mail's sender and the role become friends; the mail goes, the sender is
		/// pushed the new relation and mailed the news. Answers the sender's relation.</summary>
		GeneralResponse FriendAgree(Session session, List<object> args)
		{
			PlayerState p = session.player;
			List<MailDto> mails = OwnMails(p, args[0] as string);
			MailDto invite = mails != null && mails.Count == 1 && mails[0].type == MailDto.MailType_Invite ? mails[0] : null;
			PlayerState from = invite != null ? _players.ById(invite.fromId) : null;
			if (from == null)
			{
				return Error("邀请已失效");
			}
			string full = FriendsFull(p) ?? (FriendsFull(from) != null ? "对方好友数量已满" : null);
			if (full != null)
			{
				return Error(full);
			}
			lock (p.mails) p.mails.Remove(invite);
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			lock (p.friends) p.friends[from.id] = now;
			lock (from.friends) from.friends[p.id] = now;
			GameServerStub.PushTo(from.id, Relation(p, now));
			MailDto news = TemplateMail(MailTemeplate.MailTemeplateType_FriendInviteAgree, MailDto.MailType_System, p.nickname);
			if (news != null) DeliverMail(from, news);
			return Relation(from, now);
		}

		/// <summary>remove(friendId): the two are no longer friends; the other is told. Refused for one who is no friend.</summary>
		GeneralResponse FriendRemove(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string friendId = args[0] as string;
			bool removed;
			lock (p.friends) removed = friendId != null && p.friends.Remove(friendId);
			if (!removed)
			{
				return Error("对方不是您的好友");
			}
			PlayerState friend = _players.ById(friendId);
			if (friend != null)
			{
				lock (friend.friends) friend.friends.Remove(p.id);
				FriendRemoveNotify notify = new FriendRemoveNotify();
				notify.friendId = p.id;
				GameServerStub.PushTo(friend.id, notify);
			}
			return new SuccessResponse();
		}

		/// <summary>randomPlayers(): other roles that are not yet the role's friends.</summary>
		GeneralResponse FriendRandomPlayers(Session session, List<object> args)
		{
			PlayerState p = session.player;
			List<PlayerState> others = _players.Roles().FindAll(o => o != p && !p.friends.ContainsKey(o.id));
			DataList list = new DataList();
			while (others.Count > 0 && list.items.Count < RANDOM_PLAYERS)
			{
				int i = _random.Next(others.Count);
				list.items.Add(ShortDto(others[i]));
				others.RemoveAt(i);
			}
			return list;
		}

		/// <summary>donate(friendId, count, cash): gives the friend count flowers, bought for the flower prop's price in
		/// gold (the bag holds none to give); the friend's charm grows by count and the friend is told. Refused for one who
		/// is no friend, a count below one, without cash, or short of gold.</summary>
		GeneralResponse FriendDonate(Session session, List<object> args)
		{
			PlayerState p = session.player;
			PlayerState friend = _players.ById(args[0] as string);
			int count = Convert.ToInt32(args[1]);
			bool cash = Convert.ToBoolean(args[2]);
			if (friend == null || !p.friends.ContainsKey(friend.id))
			{
				return Error("对方不是您的好友");
			}
			if (count < 1)
			{
				return Error("赠送数量错误");
			}
			StaticConfig config = _tables.Row<StaticConfig>(XYStaticConfigs.DONATE_PROP_ID);
			RealItem flower = config != null ? _tables.Row<GeneralItem>(int.Parse(config.value)) as RealItem : null;
			if (flower == null)
			{
				return Error("没有鲜花");
			}
			if (!cash)
			{
				return Error(flower.name + "不足");
			}
			int price = flower.buyPrice * count;
			if (p.gold < price)
			{
				return Error("元宝不足");
			}
			p.gold -= price;
			session.notifies.Add(Wealth(p, TRACE_DONATE));
			friend.charm += count;
			DonateFlowerNotify given = new DonateFlowerNotify();
			given.friendId = p.id;
			given.amount = count;
			given.nickname = p.nickname;
			GameServerStub.PushTo(friend.id, given);
			CharmUpdateNotify charm = new CharmUpdateNotify();
			charm.charm = friend.charm;
			charm.traceTypeId = TRACE_CHARM;
			GameServerStub.PushTo(friend.id, charm);
			return new SuccessResponse();
		}

		/// <summary>Why the role may take no more friends, or null.</summary>
		string FriendsFull(PlayerState p)
		{
			ExpGrade grade = _tables.Row<ExpGrade>(p.grade);
			return grade != null && p.friends.Count >= grade.maxFriendCount ? "好友数量已满" : null;
		}

		/// <summary>The friend as the other side of a relation: who, since when, and the pets of its lineup.</summary>
		FriendRelationDto Relation(PlayerState friend, long since)
		{
			FriendRelationDto dto = new FriendRelationDto();
			dto.player = ShortDto(friend);
			dto.createTime = since;
			dto.shortLineupDto = new ShortLineupDto();
			dto.shortLineupDto.first = new List<ShortLineupPetDto>();
			dto.shortLineupDto.bench = new List<ShortLineupPetDto>();
			ShortLineup(friend, friend.firstLineup, dto.shortLineupDto.first);
			ShortLineup(friend, friend.benchLineup, dto.shortLineupDto.bench);
			return dto;
		}

		/// <summary>The pets of the lineup's slots, each at its place.</summary>
		static void ShortLineup(PlayerState p, string[] slots, List<ShortLineupPetDto> into)
		{
			for (int i = 0; i < slots.Length; i++)
			{
				PetDto pet = FindPet(p, slots[i]);
				if (pet == null) continue;
				ShortLineupPetDto dto = new ShortLineupPetDto();
				dto.petId = pet.petId;
				dto.position = i + 1;
				into.Add(dto);
			}
		}

		/// <summary>charmList(): the roles with charm, the most charming first (the charm ranking).</summary>
		GeneralResponse FriendCharmList(Session session, List<object> args)
		{
			DataList list = new DataList();
			foreach (PlayerState p in CharmRanking()) list.items.Add(ShortDto(p));
			return list;
		}

		/// <summary>The roles whose charm is above 0, by charm (higher first), then grade.</summary>
		List<PlayerState> CharmRanking()
		{
			List<PlayerState> roles = _players.Roles().FindAll(p => p.charm > 0);
			roles.Sort((a, b) => a.charm != b.charm ? b.charm.CompareTo(a.charm) : b.grade.CompareTo(a.grade));
			return roles;
		}

		static ShortXYPlayerDto ShortDto(PlayerState p)
		{
			ShortXYPlayerDto dto = new ShortXYPlayerDto();
			dto.id = p.id;
			dto.nickname = p.nickname;
			dto.grade = p.grade;
			dto.gender = p.gender;
			dto.charm = p.charm;
			return dto;
		}
	}
}
