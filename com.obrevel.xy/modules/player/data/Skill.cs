using System;

namespace com.obrevel.xy.modules.player.data {
	public class Skill {
		/// <summary>
		/// Skill definition; many effect fields are strings rather than numbers.
		/// </summary>
		public int id;
		public String name;
		public String description;
		public int type;
		public int targetType;
		public int targetCount;
		public int mp;
		public int logicId;
		public int targetSelectType;
		public int coolRound;

		public int mood;

		public int targetSelectId;
		public int flowId;

		public int selfType;

		public SkillParam skillParam;

		/// <summary>
		/// 触发技能者的hp
		/// </summary>
		public String triggerHp;

		/// <summary>
		/// 触发技能者的mp
		/// </summary>
		public String triggerMp;

		/// <summary>
		/// 技能、物品或buff触发状态buff的百分比
		/// </summary>
		public String triggerBuffRate;

		/// <summary>
		/// 技能、物品或buff触发状态buff的id
		/// </summary>
		public System.Collections.Generic.List<int> triggerBuffId;

		/// <summary>
		/// 技能、物品或buff触发状态buff的效果
		/// </summary>
		public System.Collections.Generic.List<String> triggerBuffEffect;

		/// <summary>
		/// 技能、物品或buff触发状态buff的回合
		/// </summary>
		public System.Collections.Generic.List<int> triggerBuffRound;

		/// <summary>
		/// 目标的hp改变, 正为加血, 负为扣血
		/// </summary>
		public String targetHp;

		/// <summary>
		/// 目标的mp改变, 正为加血, 负为扣血
		/// </summary>
		public String targetMp;

		/// <summary>
		/// 技能、物品或buff附加在目标问题的状态的百分比
		/// </summary>
		public String targetBuffRate;

		/// <summary>
		/// 技能、物品或buff附加在目标问题的状态的id
		/// </summary>
		public System.Collections.Generic.List<int> targetBuffId;

		/// <summary>
		/// 技能、物品或buff附加在目标问题的状态的效果
		/// </summary>
		public System.Collections.Generic.List<String> targetBuffEffect;

		/// <summary>
		/// 技能、物品或buff附加在目标问题的状态的回合
		/// </summary>
		public System.Collections.Generic.List<int> targetBuffRound;

		/// <summary>
		/// 触发技能者加上Hp百分比 受最大Hp影响
		/// </summary>
		public String triggerHpRate;

		/// <summary>
		/// 触发技能者加上Mp百分比 受最大Mp影响
		/// </summary>
		public String triggerMpRate;

		/// <summary>
		/// 目标增加Hp百分比加成 受目标Hp影响
		/// </summary>
		public String targetHpRate ;

		/// <summary>
		/// 目标增加Mp百分比加成 受目标Mp影响
		/// </summary>
		public String targetMpRate ;
		
		/// <summary>
		/// 技能表现方式
		/// </summary>		
		public int effectType;
		
		/// <summary>
		/// 技能AI类型
		/// </summary>
		public System.Collections.Generic.List<int> skillAiType;
		
		/// <summary>
		/// 图标
		/// </summary>
		public String icon;
		
		/// <summary>
		/// 分类
		/// </summary>
		public int category;
		
		/// <summary>
		/// 动画位置
		/// </summary>
		public int effectPosition;
	
		/// <summary>
		/// 受击者动画位置
		/// </summary>
		public int hitEffectPosition;
		
		/// <summary>
		/// 受击者动画播放范围
		/// </summary>
		public int hitEffectScope;
		
		/// <summary>
		/// 偏移比例，默认为10000
		/// </summary>
		public String targetExtraHp;
		
		/// <summary>
		/// Client-side target selection mode.
		/// </summary>
		public int clientSelectType;
		
		public int hitRecoverMp;
		
		public String clientSelectTip;
		
		public int vocationType;
		
		public int triggerTrickType;
		
		public int elementType;

		/// <summary>
		/// 普通技能
		/// </summary>
		public const int SkillType_Initiative = 0;
		
		/// <summary>
		/// 被动技能，左侧，自动触发
		/// </summary>
		public const int SkillType_Passive = 1;

		/// <summary>
		/// AI技能类型, 未知类型
		/// </summary>
		public const int SkillAiType_Unknown = 0;

		/// <summary>
		/// AI技能类型, 复活
		/// </summary>
		public const int SkillAiType_Relive = 1;
		
		/// <summary>
		/// AI技能类型, 单体治疗
		/// </summary>
		public const int SkillAiType_SingleTreament = 2;
		
		/// <summary>
		/// AI技能类型, 群体治疗
		/// </summary>
		public const int SkillAiType_GroupTreament = 3;
		
		/// <summary>
		/// AI技能类型, 状态补救
		/// </summary>
		public const int SkillAiType_Recover = 4;
		
		/// <summary>
		/// AI技能类型, 控制
		/// </summary>
		public const int SkillAiType_Control = 5;
		
		/// <summary>
		/// AI技能类型, 增强，AI会使法防，物攻，法攻提高
		/// </summary>
		public const int SkillAiType_Increase= 6;
		
		/// <summary>
		/// AI技能类型, 降低，AI会使法防，物攻，法攻降低
		/// </summary>
		public const int SkillAiType_Decrease = 7;
		
		/// <summary>
		/// AI技能类型, 单体物攻
		/// </summary>
		public const int SkillAiType_SingleMartialAttack = 8;
		
		/// <summary>
		/// AI技能类型, 群体物攻
		/// </summary>
		public const int SkillAiType_GroupMartialAttack = 9;
		
		/// <summary>
		/// AI技能类型, 状态物攻
		/// </summary>
		public const int SkillAiType_StatusMartial = 10;
		
		/// <summary>
		/// AI技能类型, 单体法攻
		/// </summary>
		public const int SkillAiType_SingleMagicAttack = 11;
		
		/// <summary>
		/// AI技能类型, AI群体法攻
		/// </summary>
		public const int SkillAiType_GroupMagicAttack = 12;
		
		/// <summary>
		/// AI技能类型, 特殊物理，AI永久减少法攻
		/// </summary>
		public const int SkillAiType_SpecialMartialAttack = 13;
		
		/// <summary>
		/// AI技能类型, 特殊法术，AI永久减少物防
		/// </summary>
		public const int SkillAiType_SpecialMagicAttack = 14;
		
		/// <summary>
		/// 清除异常状态
		/// </summary>
		public const int SkillAiType_ClearUnusual = 15;
		
		/// <summary>
		/// 清除负面效果
		/// </summary>
		public const int SkillAiType_ClearNegative = 16;
		
		/// <summary>
		/// 是否包括自己
		/// </summary>
		public const int SelfType_None = 0;
		
		/// <summary>
		/// 包括
		/// </summary>
		public const int SelfType_Include = 1;
		
		/// <summary>
		/// 排除
		/// </summary>
		public const int SelfType_Exclude = 2;
		
		/// <summary>
		/// 克制的类型，客户端使用
		/// </summary>
		public const int VocationType_Unknow = 0;
		
		/// <summary>
		/// 武将流
		/// </summary>
		public const int VocationType_Generals = 1;
		
		/// <summary>
		/// 大师流
		/// </summary>
		public const int VocationType_Master = 2;
		
		
		/// <summary>
		/// 元素类型，客户端用
		/// 无属性
		/// </summary>
		public const int ElementPropertyType_Unknow = 0;
		
		/// <summary>
		/// 冰系
		/// </summary>
		public const int ElementPropertyType_Ice = 1;
		
		/// <summary>
		/// 火系
		/// </summary>
		public const int ElementPropertyType_Fire = 2;
		
		/// <summary>
		/// 雷系
		/// </summary>
		public const int ElementPropertyType_Thunder = 3;
	}
}
