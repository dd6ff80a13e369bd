using System.Collections.Generic;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.scene.data;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 资源采集NPC状态类
    /// </summary>
    public class ResourceNpcStateDto : NpcStateDto
    {

        #region property
        /// <summary>
        /// 资源点剩余资源量
        /// </summary>
        public int remainResources;

        /// <summary>
        /// 坐位状态
        /// </summary>
        public List<ResourceSeatDto> seats;
        #endregion

    }
}
