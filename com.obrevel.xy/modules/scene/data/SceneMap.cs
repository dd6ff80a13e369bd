using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 实际场景
    /// </summary>
    public class SceneMap
    {
        //场景类型-未知
        public const int SceneType_Unknown = 0;
        //场景类型-主线场景
        public const int SceneType_Trunk = 1;
        //场景类型-支线场景
        public const int SceneType_Branch = 2;
        //场景类型-副本场景
        public const int SceneType_Duplication = 3;
        //场景类型-武馆场景
        public const int SceneType_School = 4;
        //场景类型-公会场景
        public const int SceneType_Guild = 5;
        //场景类型-区域场景
        public const int SceneType_Area = 6;
        //场景类型-走迷宫(保留)
        public const int SceneType_Maze = 7;
        //场景类型-镖行场景
        public const int SceneType_Escort = 8;
        //场景类型-世界BOSS场景
        public const int SceneType_WorldBossActivity = 9;
        //场景类型-公会战场景
        public const int SceneType_GuildBattlefield = 10;
        //场景类型-活动场景
        public const int SceneType_ActivityScene = 11;

        /// <summary>
        /// 进入场景需要道具编号
        /// </summary>
        public int enterNeedPropId;

        /// <summary>
        /// 进入场景需要道具数量
        /// </summary>
        public int enterNeedPropCount;

        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 名称
        /// </summary>
        public string name;

        /// <summary>
        /// 最大玩家人数
        /// </summary>
        public int maxPlayerSize;



        /// <summary>
        /// 场景类型
        /// </summary>
        public int sceneType;
        /// <summary>
        /// 场景宽度
        /// </summary>
        public int width;

        /// <summary>
        /// 晴天/下雨配置ID
        /// </summary>
        public int weatherPercentId;
        /// <summary>
        /// 登陆场景时进入的场景
        /// </summary>
        public int loginSceneId;
        /// <summary>
        /// x坐标
        /// </summary>
        public float x;
        /// <summary>
        /// y坐标
        /// </summary>
        public float y;
        /// <summary>
        /// 场景资源
        /// </summary>
        public int sceneResId;
        /// <summary>
        /// 默认半径
        /// </summary>
        public float radius;

        /// <summary>
        /// 场景高度
        /// </summary>
        public int height;
        /// <summary>
        /// 格子大小
        /// </summary>
        public int gridSize;
        /// <summary>
        /// 描述
        /// </summary>
        public string description;

        /// <summary>
        /// 游戏地图编号
        /// </summary>
        public int gameMapId;

        /// <summary>
        /// 活动地图变化的ID
        /// </summary>
        public List<RandomTollgateInfo> randomTollgateInfo;

        /// <summary>
        /// 地图原声
        /// </summary>
        public string dayMusic;

        /// <summary>
        /// 地图原声
        /// </summary>
        public string nightMusic;
        /// <summary>
        /// 传送到x坐标
        /// </summary>
        public float toX;
        /// <summary>
        /// 传送到y坐标
        /// </summary>
        public float toY;
        /// <summary>
        /// 半径
        /// </summary>
        public float toRadius;
        /// <summary>
        /// 鼠标显示点击传送样式
        /// </summary>
        public int toShotId;

        /// <summary>
        /// 传送到目标地址加载过程显示的图片
        /// </summary>
        public int loadingPic;


        /// <summary>
        /// 所属省份
        /// </summary>
        public int provinceMapId;
        /// <summary>
        /// 等级
        /// </summary>
        public int grade;
        /// <summary>
        /// 如果是野外，除了共享数字参数，还需要一个文字描述
        /// </summary>
        public string gradeDescription;

        /// <summary>
        /// 白天和夜晚的转变方式
        /// </summary>
        public int dayNightChange;
        /// <summary>
        /// 传送到的场景
        /// </summary>
        public int toSceneId;

        /// <summary>
        /// Resolved lazily from provinceMapId. The setter lets callers inject a value, and a
        /// missing id gives null that is retried on every read.
        /// </summary>
        private ProvinceMap _provinceMap;

        public ProvinceMap provinceMap
        {
            get
            {
                if (_provinceMap != null)
                {
                    return _provinceMap;
                }

                _provinceMap = DataCache.getDtoByCls<ProvinceMap>(provinceMapId);
                return _provinceMap;
            }
            set { _provinceMap = value; }
        }
    }
}
