using System.Collections.Generic;
using com.obrevel.xy.modules.pet.dto;
namespace com.obrevel.xy.modules.pet.dto

{
    /// <summary>
    /// 刪除宠物(527)
    /// </summary>
    public class PetDeleteNotify
	{
        /// <summary>
        /// 宠物ID列表
        /// </summary>
        public List<string> arrPetIds;
	}
}
