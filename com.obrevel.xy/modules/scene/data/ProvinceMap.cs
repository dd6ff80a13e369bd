/*
 * Province configuration that points to its area map and entrance scene by id. Each of the two
 * properties resolves its id through DataCache when its field is empty and caches the result; the
 * setters let a caller supply or clear the cached object.
 */
using cn.gecko.player.data;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 省份
    /// </summary>
    public class ProvinceMap
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 名称
        /// </summary>
        public string name;
        /// <summary>
        /// 所属区域
        /// </summary>
        public int areaMapId;
        /// <summary>
        /// 区域入口-只有支线的场景才有可能作为区域的
        /// </summary>
        public int entranceSceneId;
        /// <summary>
        /// 是否允许显示
        /// </summary>
        public bool showable;
        private AreaMap _areaMap;
        private SceneMap _entranceScene;

        public AreaMap areaMap
        {
            get
            {
                // Only non-null results are kept, so a missing areaMapId is retried on every read.
                // Changing areaMapId after a successful read has no effect until the field is
                // cleared through the setter.
                if (_areaMap != null)
                {
                    return _areaMap;
                }

                _areaMap = DataCache.getDtoByCls<AreaMap>(areaMapId);
                return _areaMap;
            }
            set { _areaMap = value; }
        }

        public SceneMap entranceScene
        {
            get
            {
                if (_entranceScene != null)
                {
                    return _entranceScene;
                }

                _entranceScene = DataCache.getDtoByCls<SceneMap>(entranceSceneId);
                return _entranceScene;
            }
            set { _entranceScene = value; }
        }
    }
}
