/*
 * Defines a monster record: grade, AI, pet, mood, skills, seat, drops, mission links, scripted
 * per-round actions and a catch rate. It also defines int constant groups for population, abnormal
 * state, nature, seat and combat types. Each linked record is exposed through a property that
 * looks its id up in DataCache on first read, caches a non-null result and can be replaced by its
 * setter. Changing an id field after a successful read leaves the cached record in place.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.player.data
{
	public class Monster
	{
		public int id;
		public int grade;
		public String name;
		public int missionTargetId;
		public int gameAiId;
		public int petId;
		public int nature;
		public int moodId;
		public List<int> trickId;
		public int skillPoint;
		public List<int> skillSeriesId;
		public int batter;
		public int seat;
		public int tollgateId;
		public int fallItemId;
		public int missionFallItemId;
		public int missionId;
		public int fallPetId;
		public int fallPetRate;
		/// <summary>
		/// Each RoundCustomer names a round with lists of rates, skill ids and target select ids.
		/// </summary>
		public List<RoundCustomer> roundCustomer;
		public int combatType;
		public bool additionable;
		public int monsterGradeId;

		/// <summary>
		/// 捕获机率
		/// </summary>
		public int catchRate;
	
		/// <summary>
		/// Caches for the nine lazy properties below. Each stays null until its lookup succeeds or
		/// its setter runs.
		/// </summary>
		private com.obrevel.xy.modules.mission.data.MissionTarget _missionTarget;
		private com.obrevel.xy.modules.pet.data.Pet _pet;
		private Mood _mood;
		private com.obrevel.xy.modules.scene.data.Tollgate _tollgate;
		private FallItem _fallItem;
		private com.obrevel.xy.modules.pet.data.Pet _fallPet;
		private FallItem _missionFallItem;
		private com.obrevel.xy.modules.mission.data.Mission _mission;
		private MonsterGrade _monsterGrade;

		public com.obrevel.xy.modules.mission.data.MissionTarget missionTarget {
			get {
				if (_missionTarget != null)
				{
					return _missionTarget;
				}

				_missionTarget = DataCache.getDtoByCls<com.obrevel.xy.modules.mission.data.MissionTarget>(missionTargetId);
				return _missionTarget;
			}

			set {
				_missionTarget = value;
			}
		}

		/// <summary>
		/// pet and fallPet both resolve to Pet records, but from separate ids (petId and fallPetId)
		/// and with separate caches.
		/// </summary>
		public com.obrevel.xy.modules.pet.data.Pet pet {
			get {
				if (_pet != null)
				{
					return _pet;
				}
				_pet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(petId);
				return _pet;
			}

			set {
				_pet = value;
			}
		}

		public Mood mood {
			get {
				if (_mood != null)
				{
					return _mood;
				}
				_mood = DataCache.getDtoByCls<Mood>(moodId);
				return _mood;
			}

			set {
				_mood = value;
			}
		}
		
		public com.obrevel.xy.modules.scene.data.Tollgate tollgate {
			get {
				if (_tollgate != null)
				{
					return _tollgate;
				}
				_tollgate = DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.Tollgate>(tollgateId);
				return _tollgate;
			}

			set {
				_tollgate = value;
			}
		}
		
		/// <summary>
		/// fallItem and missionFallItem both resolve FallItem rows, from fallItemId and
		/// missionFallItemId, and are cached independently.
		/// </summary>
		public FallItem fallItem {
			get {
				if (_fallItem != null)
				{
					return _fallItem;
				}
				_fallItem = DataCache.getDtoByCls<FallItem>(fallItemId);
				return _fallItem;
			}

			set {
				_fallItem = value;
			}
		}
		
		public com.obrevel.xy.modules.pet.data.Pet fallPet {
			get {
				if (_fallPet != null)
				{
					return _fallPet;
				}
				_fallPet = DataCache.getDtoByCls<com.obrevel.xy.modules.pet.data.Pet>(fallPetId);
				return _fallPet;
			}

			set {
				_fallPet = value;
			}
		}
		
		public FallItem missionFallItem {
			get {
				if (_missionFallItem != null)
				{
					return _missionFallItem;
				}
				_missionFallItem = DataCache.getDtoByCls<FallItem>(missionFallItemId);
				return _missionFallItem;
			}

			set {
				_missionFallItem = value;
			}
		}
		
		public com.obrevel.xy.modules.mission.data.Mission mission {
			get {
				if (_mission != null)
				{
					return _mission;
				}
				_mission = DataCache.getDtoByCls<com.obrevel.xy.modules.mission.data.Mission>(missionId);
				return _mission;
			}

			set {
				_mission = value;
			}
		}

		/// <summary>
		/// Resolves monsterGradeId to the MonsterGrade row holding the petExp, exp and silver
		/// values.
		/// </summary>
		public MonsterGrade monsterGrade {
			get {
				if (_monsterGrade != null)
				{
					return _monsterGrade;
				}
				_monsterGrade = DataCache.getDtoByCls<MonsterGrade>(monsterGradeId);
				return _monsterGrade;
			}

			set {
				_monsterGrade = value;
			}
		}
		
		//目标类型
		public const int PopulationType_Unknown = 0;
		/// <summary>
		/// Population types run from 0 (unknown) to 3 (big).
		/// </summary>
		public const int PopulationType_Small = 1;
		public const int PopulationType_Medium = 2;
		public const int PopulationType_Big = 3;

		//怪物异常类型

		public const int AbnormalState_Unknown = 0;
		/// <summary>
		/// Abnormal states run from 0 to 3: unknown, Toxin, Chaos, Lethargy.
		/// </summary>
		public const int AbnormalState_Toxin = 1;
		public const int AbnormalState_Chaos = 2;
		public const int AbnormalState_Lethargy = 3;
		
		//怪物技能性质类型
		
		public const int NatureType_Mix = 0;
		/// <summary>
		/// Nature types: Mix is 0, then Positive, Negative and Random up to 3.
		/// </summary>
		public const int NatureType_Positive = 1;
		public const int NatureType_Negative = 2;
		public const int NatureType_Random = 3;

		//怪物位置

		public const int SeatType_First = 0;
		/// <summary>
		/// Seat 0 is First, and bench seats count up from 1 to 5.
		/// </summary>
		public const int SeatType_Bench1 = 1;
		public const int SeatType_Bench2 = 2;
		public const int SeatType_Bench3 = 3;
		public const int SeatType_Bench4 = 4;
		public const int SeatType_Bench5 = 5;
		
		//战斗类型

		public const int CombatType_Unknown = 0;
		/// <summary>
		/// combatType is a plain int, so nothing in this class limits it to these values from 0 to
		/// 4.
		/// </summary>
		public const int CombatType_Mobs = 1;
		public const int CombatType_Elite = 2;
		public const int CombatType_Boss = 3;
		public const int CombatType_SuperBoss = 4;
	}
}
