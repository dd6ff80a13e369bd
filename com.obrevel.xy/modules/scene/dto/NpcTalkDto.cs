using System.Collections.Generic;
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.dto;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 与NPC对话
    /// </summary>
    public class NpcTalkDto : GeneralResponse
    {
        #region property
        /// <summary>
        /// 可接任务列表
        /// </summary>
        public List<PlayerMissionDto> acceptables;

        /// <summary>
        /// 已接任务
        /// </summary>
        public List<PlayerMissionDto> acceptedmissions;
        #endregion
    }
}
