/*
 * Notifies a scene of a weather change, together with the NPCs added to the map and the int ids of
 * the NPCs removed from it. The weather property turns weatherId into its SceneWeather config on
 * first read and keeps that result.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 场景天气转变通知
    /// </summary>
    public class SceneWeatherNotify
    {

        #region propety  
        /// <summary>
        /// 当前天气编号
        /// </summary>
        public int weatherId;

        /// <summary>
        /// 场景编号
        /// </summary>
        public int sceneId;

        /// <summary>
        /// 增加到地图的NPC
        /// </summary>
        public List<NpcStateDto> addNpcStates;

        /// <summary>
        /// 从地图中被移除的NPC
        /// </summary>
        public List<int> removeNpcStates;

        /// <summary>
        /// Cached weather config for weatherId.
        /// </summary>
        private SceneWeather _weather;

        public SceneWeather weather
        {
            get
            {
                if (_weather != null)
                {
                    return _weather;
                }

                // A null result is not kept, so each later read repeats the lookup until a config
                // is found.
                _weather = DataCache.getDtoByCls<SceneWeather>(weatherId);
                return _weather;
            }
            set { _weather = value; }
        }
        #endregion
    }
}
