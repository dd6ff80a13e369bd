/*
 * Notification that wraps one PetDrawDto describing the pet draw area.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.pet.dto;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宠物抽奖区更新通知
    /// </summary>
    public class PetDrawUpdateNotify
    {
        public PetDrawDto petDrawDto;
    }
}
