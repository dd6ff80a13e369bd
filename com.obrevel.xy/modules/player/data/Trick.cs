/*
 * Defines one trick: identity and display fields, a trickParam, the trigger kind in trickType, and
 * filters and effects such as skill, race and pet id lists, buff, property, hp and mp values. Four
 * int code sets sit beside it: target existence (0–2), target selection (0–10), trick types (0–41)
 * and special effects (0–6). The class has no methods. Nothing ties its int fields to those sets.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data
{
	public class Trick
	{

		/* constants */
		public const int TrickTargetExistenceType_Alive = 0;
		public const int TrickTargetExistenceType_Dead = 1;
		public const int TrickTargetExistenceType_All = 2;
		/// <summary>
		/// Target selection codes run 0 to 10. The two Except pairs each come in Enemy and Us
		/// forms: 6 and 7 for skill target, 8 and 9 for skill trigger.
		/// </summary>
		public const int TrickTargetSelectType_Event = 0;
		public const int TrickTargetSelectType_Self = 1;
		public const int TrickTargetSelectType_Us = 2;
		public const int TrickTargetSelectType_Enemy = 3;
		public const int TrickTargetSelectType_SkillTrigger = 4;
		public const int TrickTargetSelectType_SkillTarget = 5;
		public const int TrickTargetSelectType_ExceptSkillTargetEnemy = 6;
		public const int TrickTargetSelectType_ExceptSkillTargetUs = 7;
		public const int TrickTargetSelectType_ExceptSkillTriggerEnemy = 8;
		public const int TrickTargetSelectType_ExceptSkillTriggerUs = 9;
		public const int TrickTargetSelectType_All = 10;
		/// <summary>
		/// Trick type codes 0 to 41 form one numeric space. Values 5–19 are the Initiative hooks,
		/// and 20–34 repeat them in the same order as Passive.
		/// </summary>
		public const int TrickType_GameReady = 0;
		public const int TrickType_Other = 1;
		public const int TrickType_GamePerRoundBeforeBuff = 2;
		public const int TrickType_GamePerRoundAfterBuff = 3;
		public const int TrickType_BeforeSkillFired = 4;
		public const int TrickType_BeforeHit4Initiative = 5;
		public const int TrickType_Hit4Initiative = 6;
		public const int TrickType_UnHit4Initiative = 7;
		public const int TrickType_BeforeCrit4Initiative = 8;
		public const int TrickType_Crit4Initiative = 9;
		public const int TrickType_UnCrit4Initiative = 10;
		public const int TrickType_BeforeTargetCalHp4Initiative = 11;
		public const int TrickType_BeforeTargetHp4Initiative = 12;
		public const int TrickType_AfterTargetHp4Initiative = 13;
		public const int TrickType_BeforeTriggerHp4Initiative = 14;
		public const int TrickType_AfterTriggerHp4Initiative = 15;
		public const int TrickType_BeforeTargetBuff4Initiative = 16;
		public const int TrickType_AfterTargetBuff4Initiative = 17;
		public const int TrickType_BeforeTriggerBuff4Initiative = 18;
		public const int TrickType_AfterTriggerBuff4Initiative = 19;
		/// <summary>
		/// Each Passive code is its Initiative counterpart plus 15. For example, Hit4Initiative is
		/// 6 and Hit4Passive is 21, and AfterTriggerBuff4Initiative is 19 and
		/// AfterTriggerBuff4Passive is 34. Inserting a value in either block breaks that offset.
		/// </summary>
		public const int TrickType_BeforeHit4Passive = 20;
		public const int TrickType_Hit4Passive = 21;
		public const int TrickType_UnHit4Passive = 22;
		public const int TrickType_BeforeCrit4Passive = 23;
		public const int TrickType_Crit4Passive = 24;
		public const int TrickType_UnCrit4Passive = 25;
		public const int TrickType_BeforeTargetCalHp4Passive = 26;
		public const int TrickType_BeforeTargetHp4Passive = 27;
		public const int TrickType_AfterTargetHp4Passive = 28;
		public const int TrickType_BeforeTriggerHp4Passive = 29;
		public const int TrickType_AfterTriggerHp4Passive = 30;
		public const int TrickType_BeforeTargetBuff4Passive = 31;
		public const int TrickType_AfterTargetBuff4Passive = 32;
		public const int TrickType_BeforeTriggerBuff4Passive = 33;
		public const int TrickType_AfterTriggerBuff4Passive = 34;
		public const int TrickType_DecreaseHp = 35;
		public const int TrickType_IncreaseHp = 36;
		public const int TrickType_DecreaseMp = 37;
		public const int TrickType_IncreaseMp = 38;
		public const int TrickType_AfterDead = 39;
		public const int TrickType_id = 40;
		public const int TrickType_desc = 41;
		/// <summary>
		/// Special effect codes restart at 0 and reuse numbers from the other sets. A bare int is
		/// only meaningful once its group is known.
		/// </summary>
		public const int SpecialEffectType_Unkonwn = 0;
		public const int SpecialEffectType_Damage = 1;
		public const int SpecialEffectType_PhyCritRate = 2;
		public const int SpecialEffectType_MagicCritRate = 3;
		public const int SpecialEffectType_Ice = 4;
		public const int SpecialEffectType_Fire = 5;
		public const int SpecialEffectType_Thunder = 6;

		public int id;
		public string name;
		public string description;
		public int logicId;
		public TrickParam trickParam;
		public int trickType;
		public string icon;
		/// <summary>
		/// The List&lt;int&gt; filters from carryId to targetPetId stay null until assigned, so
		/// null and an empty list are distinct states.
		/// </summary>
		public List<int> carryId;
		public List<int> skillTypeId;
		public List<int> skillId;
		/// <summary>
		/// The probability, condition and effect values are kept as strings, and this class does
		/// not parse them.
		/// </summary>
		public string probability;
		public string triggerConditionParam;
		public int targetSelectType;
		public int buffId;
		public int buffRound;
		public string buffEffect;
		public int propertyId;
		public string propertyEffect;
		public int specialEffectType;
		public string specialEffect;
		public List<int> triggerRace;
		public int triggerType;
		public List<int> targetRace;
		public string hpEffect;
		public string mpEffect;
		public List<int> triggerPetId;
		public List<int> targetPetId;
		public bool triggerTip;
		public int targetExistenceType;

	}
}
