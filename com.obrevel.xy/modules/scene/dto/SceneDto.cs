/*
 * Scene instance response: map id and name, player cap, weather id, player list, personal and
 * common NPC state lists, and an explored flag. The sceneMap and weather properties turn id and
 * weatherId into SceneMap and SceneWeather configs through DataCache on first read, each caching
 * its result in its own private field.
 */
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 场景实例
    /// </summary>
    public class SceneDto: GeneralResponse
    {
        #region property
        /// <summary>
        /// 地图id
        /// </summary>
        public int id;

        /// <summary>
        /// 地图名称
        /// </summary>
        public string name;

        /// <summary>
        /// 最大玩家人数
        /// </summary>
        public int maxPlayerSize;

        /// <summary>
        /// 场景天气
        /// </summary>
        public int weatherId;

        /// <summary>
        /// 玩家列表
        /// </summary>
        public List<SimpleXYPlayerDto> playerDtos;

        /// <summary>
        /// 如果npc是个性化的，则该值有值
        /// </summary>
        public List<NpcStateDto> personalNpcStates;

        /// <summary>
        /// 如果npc是通用的，则该值有值
        /// </summary>
        public List<NpcStateDto> commonNpcStates;

        /// <summary>
        /// 该场景是否被玩家探索过
        /// </summary>
        public bool explored;
        private SceneMap _sceneMap;
        private SceneWeather _weather;

        public SceneMap sceneMap
        {
            get
            {
                if (_sceneMap != null)
                {
                    return _sceneMap;
                }

                // The lookup key is id, so sceneMap is the SceneMap config with the same id as
                // this scene instance.
                _sceneMap = DataCache.getDtoByCls<SceneMap>(id);
                return _sceneMap;
            }
            set { _sceneMap = value; }
        }

        public SceneWeather weather
        {
            get
            {
                // As with sceneMap, a null result is not stored and is retried on each read.
                // Assigning weather through the setter skips the lookup entirely.
                if (_weather != null)
                {
                    return _weather;
                }

                _weather = DataCache.getDtoByCls<SceneWeather>(weatherId);
                return _weather;
            }
            set { _weather = value; }
        }
        #endregion
    }
}
