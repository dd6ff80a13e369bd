using System;

namespace com.obrevel.xy.modules.player.data
{
	public class Props:XYItem
	{
		/// <summary>
		/// Values for subItemType.
		/// </summary>
		public const int SubItemType_Genearl = 0;
		public const int SubItemType_Mission = 1;
		public const int SubItemType_SkillBook = 2;
		
		/// <summary>
		/// Values for targetType: 0 no limit, 1 own side, 2 enemy.
		/// </summary>
		public const int TargetType_NoLimit = 0;
		public const int TargetType_Us = 1;
        public const int TargetType_Enemy = 2;

		/// <summary>
		/// 逻辑Id
		/// </summary>
		public int logicId;

		#region 物品效果

		/// <summary>
		/// 目标类型1使用对象是自己 2使用对象是对方
		/// </summary>
		public int targetType;

		/// <summary>
		/// 是否立即使用
		/// </summary>
		public bool applyNow;

		/// <summary>
		/// 子物品类别
		/// </summary>
		public int subItemType;

		/// <summary>
		/// 确认使用的tip
		/// </summary>
		public String applyTip;

		/// <summary>
		/// 是否对玩家在物品栏可见
		/// </summary>
		public bool showable;

		#endregion

		#region 客户端选择对象的方式

		/// <summary>
		/// Values for targetSelectType: alive or dead targets.
		/// </summary>
		public const int TargetSelectType_Unknown = 0;
		public const int TargetSelectType_Alive = 1;
		public const int TargetSelectType_Dead = 2;

		/// <summary>
		/// 客户端选择对象的方式
		/// </summary>
		public int targetSelectType;

		#endregion
		
		/// <summary>
		/// 逻辑参数
		/// </summary>
		public PropsParam propsParam;
	}
}
