/*
 * Response that wraps a list of PlayerPetGrowthDto entries describing growth holes.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    ///宠物成长孔洞信息
    /// </summary>
    public class PlayerPetGrowthsDto : GeneralResponse
    {
        public List<PlayerPetGrowthDto> growths;
    }
}
