/*
 * Pet draw refresh response with the draw id, the drawn pet, the free-draw cooldown and the free
 * draws left. On the wire, its base response fields travel in a separate parent message.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.player.data.tip;
using com.obrevel.xy.modules.challenge.data;
namespace com.obrevel.xy.modules.pet.dto
{
	public class PetDrawAdvanceRefreshResultDto:GeneralResponse
	{
		public int petDrawId { get; set; }		public PetItem petItem { get; set; }		public int freeTimesCd { get; set; }		public int remainFreeTimes { get; set; }	}
}
