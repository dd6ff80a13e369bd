/*
 * Response wrapping a list of pet draw results, which its converter rebuilds element by element.
 */
using System.Collections.Generic;
using ProtoBuf;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.player.data.tip;
using com.obrevel.xy.modules.challenge.data;
namespace com.obrevel.xy.modules.pet.dto
{
	public class PetDrawResultListDto:GeneralResponse
	{
		public List<PetDrawResultDto> results { get; set; }	}
}
