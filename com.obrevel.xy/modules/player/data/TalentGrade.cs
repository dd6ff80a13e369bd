/*
 * Holds one talent grade entry as public fields, with int codes for talentGradeType, and resolves
 * its parent Talent on demand through the talent property. Nothing here validates or fills the
 * fields, so list fields stay null until assigned.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data
{
	public class TalentGrade
	{

		/* constants */
		public const int TalentGradeType_Unkonwn = 0;
		public const int TalentGradeType_Forever = 1;
		public const int TalentGradeType_GameReady = 2;
		public const int TalentGradeType_IceCirt = 3;
		public const int TalentGradeType_FireCirt = 4;
		public const int TalentGradeType_ThunderCirt = 5;
		public const int TalentGradeType_MagicSkill = 6;
		public const int TalentGradeType_ToxinSkill = 7;
		public const int TalentGradeType_Squelch = 8;
		public const int TalentGradeType_Rebound = 9;
		public const int TalentGradeType_Dodge = 10;
		public const int TalentGradeType_Parry = 11;
		public const int TalentGradeType_PhyDamage = 12;
		public const int TalentGradeType_AnyDamage = 13;
		public const int TalentGradeType_IceHit = 14;
		public const int TalentGradeType_AddictSkill = 15;

		public int id;
		public int nextId;
		public int needPoint;
		public int logicId;
		public int talentId;
		public int grade;
		public int talentGradeType;
		public int targetCount;
		public int targetSelectType;
		public int targetType;
		public int selfType;
		public TalentGradeParam talentParam;
		/// <summary>
		/// Trigger and target conditions use matching shapes: an int rate, a string value, then
		/// buff id, effect and round lists meant to be read side by side.
		/// </summary>
		public int triggerHpRate;
		public string triggerHp;
		public int triggerMpRate;
		public string triggerMp;
		public string triggerBuffRate;
		public List<int> triggerBuffId;
		public List<string> triggerBuffEffect;
		public List<int> triggerBuffRound;
		public int targetHpRate;
		public string targetHp;
		public int targetMpRate;
		public string targetMp;
		public string targetBuffRate;
		public List<int> targetBuffId;
		public List<string> targetBuffEffect;
		public List<int> targetBuffRound;
		public int targetSelectId;
		public string description;

		/* 扩展属性 */
		private Talent _talent;
		/// <summary>
		/// On the first get, the cached field is null, so the getter calls DataCache.getDtoByCls
		/// with talentId and keeps the result. Later gets return that object even if talentId
		/// changes. A null or non-Talent result leaves null, so the next get looks up again.
		/// Setting null also forces a new lookup.
		/// </summary>
		public Talent talent
		{
			get
			{
				if (_talent != null)
				{
					return _talent;
				}
				_talent = DataCache.getDtoByCls<Talent>(talentId) as Talent;
				return _talent;
			}
			set { this._talent = value; }
		}

	}
}
