

/*
 * Title definition record with name, description, orderNo, titleType, a logicId, and a
 * TitleUnlockCondition holding the unlock parameters. Its int code sets cover notify operations
 * (0–3), logic types from NULL (0) to GUILD_BATTLE_TOP_KILLER (12), and title types General, CROSS
 * and GUILD (0–2). The class has no methods, so nothing checks that logicId or titleType uses
 * these codes.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class Title
	{
		/* constants */
		public const int TitleNotifyOpType_Unknown = 0;
		public const int TitleNotifyOpType_Add = 1;
		public const int TitleNotifyOpType_Update = 2;
		public const int TitleNotifyOpType_Remove = 3;
		public const int TitleLogicType_NULL = 0;
		public const int TitleLogicType_PLAYER_GRADE = 1;
		public const int TitleLogicType_DEPOSIT_TOTAL = 2;
		public const int TitleLogicType_PETS_TOTAL = 3;
		public const int TitleLogicType_MISSION_SUBMIT = 4;
		public const int TitleLogicType_PVP_WIN_STREAK = 5;
		public const int TitleLogicType_ESCORT_ROB_SUCCESS = 6;
		public const int TitleLogicType_ESCORT_TIMES = 7;
		public const int TitleLogicType_CHECK_IN = 8;
		public const int TitleLogicType_PET_DRAW = 9;
		public const int TitleLogicType_PROP_USE = 10;
		public const int TitleLogicType_GUILD_ADD = 11;
		public const int TitleLogicType_GUILD_BATTLE_TOP_KILLER = 12;
		/* 通用头衔 */
		public const int TitleType_General = 0;
		/* 跨服头衔 */
		public const int TitleType_CROSS = 1;
		public const int TitleType_GUILD = 2;

		public int id;
		public string name;
		public string description;
		public int orderNo;
		public int titleType;
		public int logicId;
		/// <summary>
		/// This field is typed as the base condition, so it can hold any TitleUnlockCondition_N
		/// subclass, and readers need a type check to reach the subclass field.
		/// </summary>
		public TitleUnlockCondition titleUnlockCondition;
	}
}
