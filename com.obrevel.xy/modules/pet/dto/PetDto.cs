/*
 * Carries one owned pet: keys into configuration tables for species, race, mood, grade, AI and
 * cultivation, plus growth, aptitude, battle, skill and equipment data. Six properties turn those
 * keys into DataCache rows on first read and hold them in private caches. Five keep a found row
 * whatever later happens to its key, while petGrade also requires the cached row's id to equal
 * grade. A null lookup is never treated as cached, so reads keep retrying until a row exists or is
 * assigned.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.pet.dto
{
    public class PetDto : GeneralResponse
    {
        /// <summary>
        /// String key for this owned pet, distinct from petId, which selects the species row.
        /// </summary>
        public string id;// 主键
        public int petId; // 宠物
        public string name; // 宠物名称
        public int grade; // 等级
        public long exp; // 经验
        public int moodId; // 心情
        public int level;//成长等级
        public int degree; // 大小
        public BattlePropertiesDto bpDto; // 宠物属性数据模板
        public PetSkillDto petSkillDto; // 宠物技能
        public List<EquipmentDto> equipmentDtos; // 部件
        public int variety; // 种类：0-野生,1-神兽
        public int skillPoint;// 技能点
        public int raceId; // 种族
        public int nature; // 性格
        public int intimate; // 亲多度
        /// <summary>
        /// Current aptitudes, stored apart from the init* values further down.
        /// </summary>
        public int power;//力量资质
        public int agility;//敏捷资质
        public int intelligence;//智力资质
        public int endurance;//耐力资质
        public int spirit;//元神资质

        public int type; // 系别
        public int initPower; // 初始力量资质
        public int initAgility; // 初始敏捷资质
        public int initIntelligence; // 初始智力资质
        public int initEndurance; // 初始耐久资质
        public int initSpirit; // 初始元神资质
        public int aiId; // AI
        public List<int> parentPetId; // 血脉族谱
        public int cultivationId; // 修为
        /// <summary>
        /// Spiritual power and its upper bound are longs, unlike the int fields in
        /// CultivationProperty.
        /// </summary>
        public long spiritualPower; // 灵力
        public long spiritualPowerUpper; // 灵力上限
        public SimpleBattlePropertiesDto simpleBattlePropertiesDto; // 简易属性
        /// <summary>
        /// One cache per lookup property; each is null until its property is read or assigned.
        /// </summary>
        private Pet _pet;
        private Race _race;
        private Mood _mood;
        private PetGrade _petGrade;
        private GameAi _ai;
        private Cultivation _cultivation;

        /// <summary>
        /// 数据库配置的宠物数据
        /// </summary>
        public Pet pet
        {
            get
            {
                // Returns the cached Pet once found; petId is read only on a miss.
                if (_pet != null)
                {
                    return _pet;
                }

                // Example: petId 101 with no row leaves _pet null, so the next read looks up 101
                // again.
                _pet = DataCache.getDtoByCls<Pet>(petId);
                return _pet;
            }
            set
            {
                _pet = value;
            }
        }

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

                _race = DataCache.getDtoByCls<Race>(raceId);
                return _race;
            }
            set
            {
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
        /// 宠物等级数据
        /// </summary>
        public PetGrade petGrade
        {
            get
            {
                // Keyed by grade; a cached row is looked up again once grade changes, for example
                // after an upgrade.
                if (_petGrade != null && _petGrade.id == grade)
                {
                    return _petGrade;
                }

                // For grade 7 this asks for PetGrade 7; a null result is stored and retried on the
                // next read.
                _petGrade = DataCache.getDtoByCls<PetGrade>(grade);
                return _petGrade;
            }
            set
            {
                // An injected row survives only while its id equals grade; otherwise the next get
                // replaces it.
                _petGrade = value;
            }
        }
        /// <summary>
        /// 数据库中配置的AI数据
        /// </summary>
        public GameAi ai
        {
            get
            {
                if (_ai != null)
                {
                    return _ai;
                }

                _ai = DataCache.getDtoByCls<GameAi>(aiId);
                return _ai;
            }
            set
            {
                _ai = value;
            }
        }

        /// <summary>
        /// 数据库配置的宠物修为数据
        /// </summary>
        public Cultivation cultivation
        {
            get
            {
                if (_cultivation != null)
                {
                    return _cultivation;
                }

                // Same pattern as pet; unlike petGrade, a later change to cultivationId keeps
                // returning the old row until the cache is set to null.
                _cultivation = DataCache.getDtoByCls<Cultivation>(cultivationId);
                return _cultivation;
            }
            set
            {
                _cultivation = value;
            }
        }
    }
}
