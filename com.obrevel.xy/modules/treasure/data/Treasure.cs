using cn.gecko.player.data;
using System.Collections.Generic;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.treasure.data
{
    /// <summary>
    /// 藏宝
    /// </summary>
    public class Treasure
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 品阶(普通,稀有)
        /// </summary>
        public int gradeType;
        /// <summary>
        /// 场景编号
        /// </summary>
        public int sceneId;
        /// <summary>
        /// x坐标
        /// </summary>
        public int x;
        /// <summary>
        /// y坐标
        /// </summary>
        public int y;
        /// <summary>
        /// 半径
        /// </summary>
        public int radius;
        /// <summary>
        /// 事件权重
        /// </summary>
        public List<int> eventRate;
        /// <summary>
        /// 事件编号
        /// </summary>
        public List<int> eventId;

        /// <summary>
        /// Scene resolved lazily from sceneId; a missing id gives null on every read.
        /// </summary>
        private SceneMap _scene;

        public SceneMap scene
        {
            get
            {
                if (_scene != null)
                {
                    return _scene;
                }

                _scene = DataCache.getDtoByCls<SceneMap>(sceneId);
                return _scene;
            }
            set { _scene = value; }
        }
    }
}
