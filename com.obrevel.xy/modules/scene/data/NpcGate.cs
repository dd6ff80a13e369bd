namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// Guild-battle gate NPC. Its target coordinates are ints, unlike the float coordinates of
    /// other teleports.
    /// </summary>
    public class NpcGate : NpcVariable
    {

        /// <summary>
        /// 城门位置编号
        /// </summary>
        public int groupId;
        /// <summary>
        /// 传送到x坐标
        /// </summary>
        public int toX;
        /// <summary>
        /// 传送到y坐标
        /// </summary>
        public int toY;
    }
}
