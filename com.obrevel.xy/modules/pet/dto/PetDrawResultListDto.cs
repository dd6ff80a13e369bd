/*
 * Response wrapping several PetDrawResultDto results in a single list.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.pet.dto
{
	public class PetDrawResultListDto : GeneralResponse
	{
		public List<PetDrawResultDto> results;
	}
}
