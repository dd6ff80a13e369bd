using cn.gecko.player.data;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// Maze exits: the entries at the same index in toShotId, toX, toY and toRadius describe one
    /// destination, so the four lists must stay the same length.
    /// </summary>
    public class NpcMaze : Npc
    {
        /// <summary>
        /// 传送到场景列表-与toX,toY,toRadius对应
        /// </summary>
        public List<int> toShotId;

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
    }
}
