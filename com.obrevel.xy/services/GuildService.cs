/*
 * Builds the guild requests under /guild. They cover browsing and lookup, creating and joining,
 * membership (approval, invitation, appointment, expulsion, boss transfer, dismissal, leaving),
 * the guild scene, the holy tree and alliances. Each method allocates a new GeneralRequest and
 * appends its arguments to xparams in parameter order, boxing ints and bools as objects. The class
 * has no shared state and requires no call order; any sequencing is left to the caller and the
 * receiver.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.services
{
	/// <summary>
	/// 公会基础操作
	/// </summary>
	public class GuildService
	{
		public static GeneralRequest getAllGuild( int pageIndex,  int pageSize)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/getAllGuild";
			req.xparams = new List<object>();
			// pageIndex comes before pageSize, and neither is range-checked. For example,
			// getAllGuild(0, 20) sends exactly [0, 20]. Whether pages start at zero or one is not
			// decided here.
			req.xparams.Add( pageIndex );
			req.xparams.Add( pageSize );

			return req;
		}

		public static GeneralRequest getGuildById( string guildId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/getGuildById";
			req.xparams = new List<object>();
			req.xparams.Add( guildId );

			return req;
		}

		public static GeneralRequest createNewGuild( string guildName)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/createNewGuild";
			req.xparams = new List<object>();
			// The name is sent as given; nothing here trims it or checks its length or whether it
			// is empty.
			req.xparams.Add( guildName );

			return req;
		}

		public static GeneralRequest applyJoin( string strGuildId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/applyJoin";
			req.xparams = new List<object>();
			req.xparams.Add( strGuildId );

			return req;
		}

		/// <summary>
		/// 公会升级
		/// </summary>
		public static GeneralRequest guildUpGrade()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/guildUpGrade";
			req.xparams = new List<object>();

			return req;
		}

		public static GeneralRequest updateNotice( string newNotice)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/updateNotice";
			req.xparams = new List<object>();
			req.xparams.Add( newNotice );

			return req;
		}

		/// <summary>
		/// 审批
		/// </summary>
		public static GeneralRequest approval( bool isPass,  string byPlayerId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/approval";
			req.xparams = new List<object>();
			// The bool decision comes first and the player id second. inviteCallBack uses the
			// reverse order, id first and bool second. Callers must match each method's own order
			// because xparams is positional.
			req.xparams.Add( isPass );
			req.xparams.Add( byPlayerId );

			return req;
		}

		public static GeneralRequest clearApproval()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/clearApproval";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 捐献
		/// </summary>
		public static GeneralRequest donate( int money,  string strItems)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/donate";
			req.xparams = new List<object>();
			// money fills the first slot and strItems the second. strItems is one string, so the
			// caller must already have packed any set of items into it.
			req.xparams.Add( money );
			req.xparams.Add( strItems );

			return req;
		}

		/// <summary>
		/// 任命
		/// </summary>
		public static GeneralRequest appointPosition( string byPlayerId,  int position)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/appointPosition";
			req.xparams = new List<object>();
			req.xparams.Add( byPlayerId );
			// byPlayerId comes first, then position as an int. Nothing in this class defines what
			// each position number stands for.
			req.xparams.Add( position );

			return req;
		}

		/// <summary>
		/// 邀约方发起邀请
		/// </summary>
		public static GeneralRequest invite( string byInvitePlayerId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/invite";
			req.xparams = new List<object>();
			req.xparams.Add( byInvitePlayerId );

			return req;
		}

		/// <summary>
		/// 被邀请方回复邀请
		/// </summary>
		public static GeneralRequest inviteCallBack( string invitePlayerId,  bool isReceive)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/inviteCallBack";
			req.xparams = new List<object>();
			req.xparams.Add( invitePlayerId );
			// invitePlayerId comes before the isReceive flag, the opposite of the flag-first
			// layout in approval and approvalAlliance.
			req.xparams.Add( isReceive );

			return req;
		}

		public static GeneralRequest expel( string strBeExpelPlayerId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/expel";
			req.xparams = new List<object>();
			req.xparams.Add( strBeExpelPlayerId );

			return req;
		}

		public static GeneralRequest transferBoss( string strTobeBossId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/transferBoss";
			req.xparams = new List<object>();
			req.xparams.Add( strTobeBossId );

			return req;
		}

		public static GeneralRequest dismiss()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/dismiss";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 离开公会
		/// </summary>
		public static GeneralRequest leave()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/leave";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 进入公会
		/// </summary>
		public static GeneralRequest corpsEnter()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/corpsEnter";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 离开公会内城场景
		/// </summary>
		public static GeneralRequest leaveGuildScene()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/leaveGuildScene";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 获取神圣之树信息
		/// </summary>
		public static GeneralRequest holyTreeDto()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/holyTreeDto";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 对神圣之树进行手动升级
		/// </summary>
		public static GeneralRequest holyTreeUpGrade()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/holyTreeUpGrade";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 对神圣之树进行培育
		/// </summary>
		public static GeneralRequest holyTreeGrowth( int itemId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/holyTreeGrowth";
			req.xparams = new List<object>();
			// itemId is boxed as an int and is the only argument. The related holyTreeDto and
			// holyTreeUpGrade send none.
			req.xparams.Add( itemId );

			return req;
		}

		/// <summary>
		/// 摘取果实
		/// </summary>
		public static GeneralRequest pickFruit()
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/pickFruit";
			req.xparams = new List<object>();

			return req;
		}

		/// <summary>
		/// 发出邀请
		/// </summary>
		public static GeneralRequest ally( string guildId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/ally";
			req.xparams = new List<object>();
			req.xparams.Add( guildId );

			return req;
		}

		/// <summary>
		/// 通过审批
		/// </summary>
		public static GeneralRequest approvalAlliance( bool accept,  string guildId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/approvalAlliance";
			req.xparams = new List<object>();
			// As in approval, the bool comes before the guild id.
			req.xparams.Add( accept );
			req.xparams.Add( guildId );

			return req;
		}

		public static GeneralRequest dismissAlliance( string guildId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/dismissAlliance";
			req.xparams = new List<object>();
			// Takes the same single guildId as ally; only the action path differs.
			req.xparams.Add( guildId );

			return req;
		}

		/// <summary>
		/// 判断关系
		/// </summary>
		public static GeneralRequest getFriendRelation( string playerId)
		{
			GeneralRequest req = new GeneralRequest();
			req.action = "/guild/getFriendRelation";
			req.xparams = new List<object>();
			// Sends only the other player's id as the single slot.
			req.xparams.Add( playerId );

			return req;
		}

	}
}
