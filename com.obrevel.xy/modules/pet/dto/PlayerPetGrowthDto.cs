using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    ///宠物成长孔洞信息
    /// </summary>
    public class PlayerPetGrowthDto : GeneralResponse
    {
        /// <summary>
        /// One opened-or-closed state for each growth hole.
        /// </summary>
        public int holeId; // 孔洞ID
        public bool hasOpen; // 是否已经开启
        /// <summary>
        /// The time when the last cooldown ends.
        /// </summary>
        public long lastCdTimes; // 最后CD结束时间
    }
}
