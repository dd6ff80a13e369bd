/*
 * Notification pairing the prize won in a pet draw with the record that logs it.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宠物抽奖结果通知
    /// </summary>
    public class PetDrawResultNotify
    {
        public PetPrizeDto prize; // 抽奖中的宠物
        public PetDrawRecordDto record; // 抽奖记录
    }
}
