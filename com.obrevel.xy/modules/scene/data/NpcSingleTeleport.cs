using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 单向传送点
    /// </summary>
    public class NpcSingleTeleport : Npc
    {

        /// <summary>
        /// 传送到场景列表-与toX,toY,toRadius对应
        /// </summary>
        public List<int> toSceneId;

        /// <summary>
        /// 传送到x坐标列表
        /// </summary>
        public List<float> toX;

        /// <summary>
        /// 传送到y坐标列表
        /// </summary>
        public List<float> toY;

        /// <summary>
        /// 半径列表
        /// </summary>
        public List<float> toRadius;

        /// <summary>
        /// 任务列表
        /// </summary>
        public List<int> missionId;

        /// <summary>
        /// 等级列表
        /// </summary>
        public List<int> grade;

    }
}
