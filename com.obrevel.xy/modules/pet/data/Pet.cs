/*
 * Describes one pet species as a configuration row: stat ranges, growth values, skills, riding and
 * summoning settings, and a spawn point. Race, mood, and initial and maximum cultivation rows are
 * fetched from DataCache through the matching id fields on first read and cached on the instance.
 * Each getter only tests its cache for null, so a missing row is looked up again on every read. A
 * found row stays even if its id field later changes.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;
namespace com.obrevel.xy.modules.pet.data
{
    public class Pet
	{
        /// <summary>
        /// Expected values of type; nothing in this class checks that type holds one of them.
        /// </summary>
        public const int PetType_Phy = 0;
        public const int PetType_Magic = 1;
        public const int PetType_General = 2;

        public const int VarietyType_Ghost = 0; // 野生
        public const int VarietyType_God = 1; // 神兽

		public int id;
		public string name; //宠物名称
		public int intimate; //亲密度阈值
		/// <summary>
		/// Each of the five base stats is kept as a min and max pair of ints.
		/// </summary>
		public int minPower; //力量
		public int maxPower; //力量
		public int minAgility; //敏捷
		public int maxAgility; //敏捷
		public int minIntelligence; //智力
		public int maxIntelligence; //智力
		public int minEndurance; //耐力
		public int maxEndurance; //耐力
		public int minSpirit; //元神
		public int maxSpirit; //元神
		public int grade;
		public string style; //波的种类
        public int type;  //系别
        public int raceId;  //种族
		public int nature; //性格对应列
		public int scale; //产生最大尺寸
		public int population; //群组类型
		public int level;
		public int moodId;
		public List<int> skillSeriesId; // 技能系
		public List<int> trickId; // 战法
        public List<int> trickGrade; // 战法等级
		/// <summary>
		/// Per ten thousand, so 2500 stands for a 25% chance.
		/// </summary>
		public int degree; //大小中产生概率，万分比
		public int materialValue;
		public int resultValue;
		public int composeMateridlId;
		public int composeMaterialNum;
		public int powerGrowing;  //力量成长
		public int agilityGrowing; // 敏捷
		public int intelligenceGrowing; // 智力
		public int enduranceGrowing; // 耐力
		public int spiritGrowing; //元神
		public int gameAiId;
		public int batter; //攻击回合
        public int shapeType;//形状配置
        public List<int> equipmentIds;// 装备ID
        public int composeDeSilver;// 合宠需要金币
        public int guideOrder;// 新手下马所骑宠物顺序
        public List<string> effects;    
        /// <summary>
        /// Same per-ten-thousand scale: 10000 would be 100%.
        /// </summary>
        public int composeRate;//合宠产生概率，万分比
        public int returnFallItemId;// 详见FallItemReturnData.xlsx
        public string description; // 描述
        public string howToGet; // 怎么获得信息
        public int composeIntimate; // 合宠增加亲密度
        public int followScale; // 跟随时大小
        public int keepRun; // 是否一直跑，1是，0否
        public int callOfPropId; // 召唤道具ID
        public int callOfPropCount; // 召唤道具数量
        public int unlockGrade; // 解锁修为
        public int rideAction; // 骑乘动作
        public int ridePrice; // 骑乘加成
        public int rideSpeed; // 骑乘时速度属性增益
        public float rideScale; // 骑乘放大比例
        public int pact; // 契约条目

        public int sceneId; // 场景ID
        public float x; // 横坐标
        public float y; // 纵坐标

        public int variety; // 种类：0-野生,1-神兽
        public int initSpiritualPower;// 初始灵力
        public int initCultivationId;// 初始修为
        public int maxCultivationId;// 最大修为
        public string battleMp;// 奥义魔法点

        /// <summary>
        /// Caches for the properties below; null means not fetched yet or not found.
        /// </summary>
        private Race _race;
		private Mood _mood;
		private Cultivation _initCultivation;
		private Cultivation _maxCultivation;

		/// <summary>
		/// 数据库中配置的种族数据
		/// </summary>
		public Race race
		{
			get
			{
                if (_race != null)
                {
                    return _race;
                }

                // The result is stored even when null, which keeps the next read on the lookup
                // path.
                _race = DataCache.getDtoByCls<Race>(raceId);
                return _race;
			}
			set
			{
				// Assigning null clears the cache, forcing a fresh raceId lookup on the next read.
				_race = value;
			}
		}

		/// <summary>
		/// 数据库配置的心情数据
		/// </summary>
		public Mood mood
		{
			get
			{
                if (_mood != null)
                {
                    return _mood;
                }

                _mood = DataCache.getDtoByCls<Mood>(moodId);
                return _mood;
			}
			set
			{
				_mood = value;
			}
		}

		/// <summary>
		/// 数据库配置的初始修为数据
		/// </summary>
		public Cultivation initCultivation
		{
			get
			{
                if (_initCultivation != null)
                {
                    return _initCultivation;
                }

                // Same Cultivation type as maxCultivation but a separate id and cache, so ids 1
                // and 5 yield two distinct rows.
                _initCultivation = DataCache.getDtoByCls<Cultivation>(initCultivationId);
                return _initCultivation;
			}
			set
			{
				_initCultivation = value;
			}
		}

		/// <summary>
		/// 数据库配置的最大修为数据
		/// </summary>
		public Cultivation maxCultivation
		{
			get
			{
				if (this._maxCultivation != null)
				{
					return this._maxCultivation;
				}

				this._maxCultivation = DataCache.getDtoByCls<Cultivation>(this.maxCultivationId);
				return this._maxCultivation;
			}
			set
			{
				this._maxCultivation = value;
			}
		}
	}
}
