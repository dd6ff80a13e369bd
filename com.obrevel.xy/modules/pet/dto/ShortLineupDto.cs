using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 阵法简易信息(57038)
    /// </summary>
    public class ShortLineupDto
    {
        /// <summary>
        /// first holds the fighters, bench holds the ones waiting.
        /// </summary>
        public List<ShortLineupPetDto> first; // 首发 出战
        public List<ShortLineupPetDto> bench; // 替补 待命
    }
}
