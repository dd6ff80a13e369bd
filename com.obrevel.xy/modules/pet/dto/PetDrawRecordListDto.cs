/*
 * Response that wraps a list of PetDrawRecordDto entries for draw records.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
    public class PetDrawRecordListDto : GeneralResponse
    {
        public List<PetDrawRecordDto> records;
	}
}
