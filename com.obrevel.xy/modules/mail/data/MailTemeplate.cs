/*
 * Mail template config: an id with sender name, subject and body, plus integer template-type
 * constants numbered 0 to 19.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mail.data
{
	public class MailTemeplate
	{
		/// <summary>
		/// The values run without gaps from 0 to 19, and a type is identified only by its integer,
		/// so each constant must stay unique.
		/// </summary>
		public const int MailTemeplateType_Unknown = 0;
		public const int MailTemeplateType_EquipmentStarFail = 1;
		public const int MailTemeplateType_FriendInviteRequest = 2;
		public const int MailTemeplateType_BossFirstKillBonus = 3;
		public const int MailTemeplateType_FriendInviteAgree = 4;
		public const int MailTemeplateType_SpreadMail = 5;
		public const int MailTemeplateType_WorldBossActivityBonus = 6;
		public const int MailTemeplateType_WorldBossActivityKillBossBonus = 7;
		public const int MailTemeplateType_WorldBossActivityFirstAttackBonus = 8;
		public const int MailTemeplateType_MeregeServerOld  = 9;
		public const int MailTemeplateType_MeregeServerNew  = 10;
		public const int MailTemeplateType_CrossPvpBonus = 11;
		public const int MailTemeplateType_CrossPvpNoBonus = 12;
		public const int MailTemeplateType_OpenServerDeposit = 13;
		public const int MailTemeplateType_Cross_Reward = 14;
		
		public const int MailTemeplateType_GuildBattleBonus = 15;
		
		public const int MailTemeplateType_ApplyAlliance = 16;
		
		public const int MailTemeplateType_AllianceSuccess = 17;
		
		public const int MailTemeplateType_DismissAlliance = 18;
		
		public const int MailTemeplateType_GuildBattleTopKiller = 19;

		/// <summary>
		/// Template id, separate from the type constants above; nothing in this class links the
		/// two.
		/// </summary>
		public int id;
		public string fromName;
		public string subject;
		public string body;


	}
}
