using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    /// <summary>
    /// 宠物合成的信息
    /// </summary>
    public class PetComposeResultDto : GeneralResponse
    {
        /// <summary>
        /// 宠物合成标识
        /// </summary>
        public bool success;

        /// <summary>
        /// 新增宠物
        /// </summary>
        public PetAddNotify addPlayerPets;


        /// <summary>
        /// 删除的宠物集合
        /// </summary>
        public List<string> removePlayerPetIds;
    }
}
