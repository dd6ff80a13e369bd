/*
 * Area map response: the area's scenes with explored flags, the transmit button state, the
 * cooldown and the remaining transmit count. The areaMap property resolves areaMapId through
 * DataCache on first read and caches a non-null result in _areaMap.
 */
using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    public class AreaMapDto: GeneralResponse
    {
        #region property
        /// <summary>
        /// 区域场景
        /// </summary>
        public List<AreaMapSceneDto> scenes;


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

        /// <summary>
        /// 当前时间可用传送次数
        /// </summary>
        public int transimitTimes;

        private AreaMap _areaMap;

        public AreaMap areaMap
        {
            get
            {
                if (_areaMap != null)
                {
                    return _areaMap;
                }

                // If DataCache returns null, the field stays null and the next read tries again. A
                // cached value is not refreshed when areaMapId changes.
                _areaMap = DataCache.getDtoByCls<AreaMap>(areaMapId);
                return _areaMap;
            }
            set { _areaMap = value; }
        }
        #endregion
    }
}
