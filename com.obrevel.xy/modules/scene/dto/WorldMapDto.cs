/*
 * World map response: a scene list with explored flags, the transmit button state and cooldown,
 * the area map id and the current scene id. areaMap resolves areaMapId via DataCache and caches
 * it; unlike AreaMapDto, this type carries no transmit count.
 */
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    public class WorldMapDto: GeneralResponse
    {

        /// <summary>
        /// 区域场景
        /// </summary>
        public List<WorldMapSceneDto> scenes;


        /// <summary>
        /// 显示传送按钮
        /// </summary>
        public bool showTransmit;

        /// <summary>
        /// 传送CD剩余时间
        /// </summary>
        public int transmitCd;

        /// <summary>
        /// 区域地图编号
        /// </summary>
        public int areaMapId;

        /// <summary>
        /// 场景编号
        /// </summary>
        public int sceneId;

        private AreaMap _areaMap;

        public AreaMap areaMap
        {
            get
            {
                if (_areaMap != null)
                {
                    return _areaMap;
                }

                // Null results stay uncached, so an unknown areaMapId is looked up again on every
                // read.
                _areaMap = DataCache.getDtoByCls<AreaMap>(areaMapId);
                return _areaMap;
            }
            set { _areaMap = value; }
        }
    }
}
