/*
 * Response carrying the mission accepted through a plot and the rewards from a submitted one; each
 * stays null unless set.
 */
using cn.gecko.player.data;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.mission.data;
using com.obrevel.xy.modules.mission.dto;

namespace com.obrevel.xy.modules.scene.dto
{
    /// <summary>
    /// 直接使用任务返回，省去客户端再次向服务器请求的操作
    /// </summary>
    public class PlotMissionDto : GeneralResponse
    {

        #region property
        public PlayerMissionDto acceptMission;

        public SubmitRewards submitMissionReward;
        #endregion
    }
}
