// Stand-in for the game server's handlers of MailService (not the real server): the role's mail box; a mail sent to a
// role by name; a system mail's wealth attachments taken into the role's wealth.
using System;
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.mail.data;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.modules.player.data;

namespace GameServer
{
	public partial class Actions
	{
		/// <summary>The MailTemeplate row of the welcome mail a new role finds in its box (MailTemeplateType_SpreadMail),
		/// and the silver it carries.</summary>
		const int MAIL_WELCOME = MailTemeplate.MailTemeplateType_SpreadMail;
		const int WELCOME_SILVER = 500;
		/// <summary>The TraceType row of wealth taken from a mail.</summary>
		const int TRACE_MAIL = 27001;

		int _nextMailId;

		void RegisterMail()
		{
			_handlers["/mail/mine"] = MailMine;
			_handlers["/mail/send"] = MailSend;
			_handlers["/mail/remove"] = MailRemove;
			_handlers["/mail/mark"] = MailMark;
			_handlers["/mail/extract"] = MailExtract;
		}

		/// <summary>mine(): the role's mails (the welcome mail put in on the first call).</summary>
		GeneralResponse MailMine(Session session, List<object> args)
		{
			PlayerState p = session.player;
			if (!p.welcomed)
			{
				p.welcomed = true;
				MailDto welcome = TemplateMail(MAIL_WELCOME, MailDto.MailType_System);
				if (welcome != null)
				{
					welcome.attachment = new List<MailAttachmentDto> { new MailAttachmentDto { itemId = XYVirtualItem.VirtualItemEnum_SLIVER, count = WELCOME_SILVER } };
					p.mails.Add(welcome);
				}
			}
			DataList list = new DataList();
			lock (p.mails)
			{
				foreach (MailDto mail in p.mails) list.items.Add(mail);
			}
			return list;
		}

		/// <summary>send(toName, subject, body): a player mail to the role of that name, who is told of it; refused when
		/// the body is empty, the name unknown or the sender's own.</summary>
		GeneralResponse MailSend(Session session, List<object> args)
		{
			PlayerState p = session.player;
			string body = args[2] as string;
			if (string.IsNullOrEmpty(body))
			{
				return Error("内容不能为空");
			}
			PlayerState to = _players.ByName(args[0] as string);
			if (to == null)
			{
				return Error("玩家不存在");
			}
			if (to == p)
			{
				return Error("不能给自己发邮件");
			}
			MailDto mail = NewMail(MailDto.MailType_Player, args[1] as string, body);
			mail.fromId = p.id;
			mail.fromName = p.nickname;
			DeliverMail(to, mail);
			return new SuccessResponse();
		}

		/// <summary>remove(ids): removes the role's mails of the comma-separated ids; refused when one still holds an
		/// attachment or is not the role's.</summary>
		GeneralResponse MailRemove(Session session, List<object> args)
		{
			List<MailDto> mails = OwnMails(session.player, args[0] as string);
			if (mails == null)
			{
				return Error("邮件不存在");
			}
			if (mails.Exists(m => m.attachment != null && m.attachment.Count > 0))
			{
				return Error("您有附件未领取不能删除邮件");
			}
			lock (session.player.mails)
			{
				foreach (MailDto mail in mails) session.player.mails.Remove(mail);
			}
			return new SuccessResponse();
		}

		/// <summary>mark(ids): marks the role's mails of the comma-separated ids read.</summary>
		GeneralResponse MailMark(Session session, List<object> args)
		{
			List<MailDto> mails = OwnMails(session.player, args[0] as string);
			if (mails == null)
			{
				return Error("邮件不存在");
			}
			foreach (MailDto mail in mails) mail.readStatus = MailDto.MailReadStatus_Read;
			return new SuccessResponse();
		}

		/// <summary>extract(mailId): adds the mail's wealth attachments to the role's wealth and empties them; refused
		/// when the mail holds none.</summary>
		GeneralResponse MailExtract(Session session, List<object> args)
		{
			PlayerState p = session.player;
			List<MailDto> mails = OwnMails(p, args[0] as string);
			if (mails == null || mails.Count != 1)
			{
				return Error("邮件不存在");
			}
			MailDto mail = mails[0];
			if (mail.attachment == null || mail.attachment.Count == 0)
			{
				return Error("没有可领取的附件");
			}
			foreach (MailAttachmentDto a in mail.attachment)
			{
				switch (a.itemId)
				{
					case XYVirtualItem.VirtualItemEnum_GOLD: p.gold += a.count; break;
					case XYVirtualItem.VirtualItemEnum_SLIVER: p.silver += a.count; break;
					case XYVirtualItem.VirtualItemEnum_POINT: p.point += a.count; break;
					case XYVirtualItem.VirtualItemEnum_COPPER: p.copper += a.count; break;
					default: return Error("背包已满");
				}
			}
			mail.attachment = new List<MailAttachmentDto>();
			mail.readStatus = MailDto.MailReadStatus_Read;
			session.notifies.Add(Wealth(p, TRACE_MAIL));
			return new SuccessResponse();
		}

		/// <summary>A mail of the MailTemeplate row (subject and body formatted with args), or null without that row.</summary>
		MailDto TemplateMail(int templateId, int type, params object[] args)
		{
			MailTemeplate template = _tables.Row<MailTemeplate>(templateId);
			if (template == null)
			{
				return null;
			}
			MailDto mail = NewMail(type, string.Format(template.subject, args), string.Format(template.body, args));
			mail.fromName = template.fromName;
			mail.fromId = string.Empty;
			return mail;
		}

		MailDto NewMail(int type, string subject, string body)
		{
			MailDto mail = new MailDto();
			mail.id = "m" + System.Threading.Interlocked.Increment(ref _nextMailId);
			mail.type = type;
			mail.subject = subject ?? string.Empty;
			mail.body = body;
			mail.readStatus = MailDto.MailReadStatus_Unread;
			mail.createTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			mail.attachment = new List<MailAttachmentDto>();
			return mail;
		}

		/// <summary>Puts the mail in the role's box and tells the role, when logged in, of its type.</summary>
		void DeliverMail(PlayerState to, MailDto mail)
		{
			lock (to.mails) to.mails.Add(mail);
			MailNotify notify = new MailNotify();
			notify.type = mail.type;
			GameServerStub.PushTo(to.id, notify);
		}

		/// <summary>The role's mails of the comma-separated ids, or null when one is not the role's.</summary>
		static List<MailDto> OwnMails(PlayerState p, string ids)
		{
			List<MailDto> found = new List<MailDto>();
			foreach (string id in (ids ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries))
			{
				MailDto mail = p.mails.Find(m => m.id == id);
				if (mail == null) return null;
				found.Add(mail);
			}
			return found.Count > 0 ? found : null;
		}
	}
}
