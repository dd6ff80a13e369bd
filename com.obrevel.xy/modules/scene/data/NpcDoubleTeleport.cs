using cn.gecko.player.data;
using com.obrevel.xy.modules.mission.data;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 双向传送点
    /// </summary>
    public class NpcDoubleTeleport : Npc
    {
        /// <summary>
        /// 传送到的场景
        /// </summary>
        public int toSceneId;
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
        /// 任务Id
        /// </summary>
        public int missionId;
        /// <summary>
        /// 等级
        /// </summary>
        public int grade;
        /// <summary>
        /// The lazy backing fields below are filled on first read; assigning a value through a
        /// setter overrides the cached lookup.
        /// </summary>
        private SceneMap _sceneMap;
        private Mission _mission;

        public SceneMap sceneMap
        {
            get
            {
                if (_sceneMap != null)
                {
                    return _sceneMap;
                }

                // Looked up with toSceneId, so the SceneMap returned is the destination scene.
                _sceneMap = DataCache.getDtoByCls<SceneMap>(toSceneId);
                return _sceneMap;
            }
            set { _sceneMap = value; }
        }

        public Mission mission
        {
            get
            {
                if (_mission != null)
                {
                    return _mission;
                }

                // A missionId that has no cached Mission yields null, and the lookup is retried on
                // the next read.
                _mission = DataCache.getDtoByCls<Mission>(missionId);
                return _mission;
            }
            set { _mission = value; }
        }
    }

}
