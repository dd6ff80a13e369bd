/*
 * Per-position permission config: an id and name, integer fields named per permission such as
 * isUpGrade, isExpel and isDonate, a players limit, a daily donate limit and ally. The six
 * position constants, 0 to 5, match those repeated in GuildDto, and GuildPlayerDto looks this
 * record up by its position value.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.guild.data
{
	public class GuildPosition
	{
		public const int GuildPositionEnum_None = 0;
		public const int GuildPositionEnum_Boss = 1;
		public const int GuildPositionEnum_Elder = 2;
		public const int GuildPositionEnum_Master_Tang = 3;
		public const int GuildPositionEnum_Master_Xiang = 4;
		public const int GuildPositionEnum_Masses = 5;
		public int id;
		public string name; 
		
		public int isUpGrade;
		public int isUpNotice;
		public int isApproval;
		public int isAppointPosition;
		public int isInvita;
		public int isExpel;
		public int isTransferBoss;
		public int isLeave;
		public int idDismiss;
		public int isEnterScene;
		public int isDonate;
		public int playersLimit;
		public int dayDonatelimit;
		public int isHolyTreeUpGrade;
		public int ally;

	}
}
