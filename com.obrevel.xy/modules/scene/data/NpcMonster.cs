using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 怪物NPC
    /// </summary>
    public class NpcMonster : NpcVariable
    {
        /// <summary>
        /// Values for displayType: 0 shows the monster at once, 1 fades it in and out.
        /// </summary>
        public const int DisplayType_Directly = 0;
        public const int DisplayType_Fade = 1;

        /// <summary>
        /// Day/night filter values for dayNightType, which is inherited from NpcVariable; 0 means
        /// the monster appears at any time.
        /// </summary>
        public const int DayNightType_All = 0;
        public const int DayNightType_Day = 1;
        public const int DayNightType_Night = 2;

        //怪物等级
        public int grade;

        /// <summary>
        /// 关卡ID
        /// </summary>
        public int tollgateId;

        /// <summary>
        /// Ai
        /// </summary>
        public int aiId;

        /// <summary>
        /// 视野范围
        /// </summary>
        public int visualRadius;

        /// <summary>
        /// 仇恨范围
        /// </summary>
        public int followRadius;

        /// <summary>
        /// 追逐速度
        /// </summary>
        public int followSpeed;

        /// <summary>
        /// 是否可以接触触发
        /// </summary>
        public bool collideable;

        /// <summary>
        /// 显示方式-0-直接显示 1-淡入淡出
        /// </summary>
        public int displayType;

        /// <summary>
        /// 怪物是否允许首杀配置
        /// </summary>
        public int firstKillItemConfigId;

        /// <summary>
        /// Drop group id.
        /// </summary>
        public int fallGroupId; //掉落组id
        
        /// <summary>
        /// 增加buff的Id
        /// </summary>
        public List<int> buffId;

        /// <summary>
        /// 增减buff的值
        /// </summary>
        public List<int> buffValue;

        /// <summary>
        /// Display scale; the unit is not defined here.
        /// </summary>
        public int scale;

        private Tollgate _tollgate;

        /// <summary>
        /// Battle stage fought when this monster is engaged. It is loaded lazily, and a null result
        /// is re-fetched on each read.
        /// </summary>
        public Tollgate tollgate
        {
            get
            {
                if (_tollgate != null)
                {
                    return _tollgate;
                }

                _tollgate = DataCache.getDtoByCls<Tollgate>(tollgateId);
                return _tollgate;
            }
            set { _tollgate = value; }
        }


    }
}
