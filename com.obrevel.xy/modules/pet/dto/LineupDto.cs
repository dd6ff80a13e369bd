using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.dto
{
	/// <summary>
	/// 阵法布阵(74)
	/// </summary>
	public class LineupDto : GeneralResponse
	{
        /// <summary>
        /// first holds the pets that fight, bench holds the ones waiting.
        /// </summary>
        public List<LineupPetDto> first; // 首发 出战
        public List<LineupPetDto> bench; // 替补 待命
	}
}
