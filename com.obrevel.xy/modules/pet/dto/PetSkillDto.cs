/*
 * Pet skill response: a list of trick ids and a list of skill series entries.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    public class PetSkillDto : GeneralResponse
    {
        public List<int> trickId; // 技能
        public List<SkillSeriesDto> skillSeriesDtos; // 技能系
    }
}
