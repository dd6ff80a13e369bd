using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
	/// <summary>
	/// 宠物资质(57)
	/// </summary>
	public class PetQualificationDto : GeneralResponse
	{
        /// <summary>
        /// The nature and the five aptitudes, in the same order as PetDto.
        /// </summary>
        public int nature;// 性格
        public int power;//力量资质
        public int agility;//敏捷资质
        public int intelligence;//智力资质
        public int endurance;//耐力资质
        public int spirit;//元神资质
	}
}
