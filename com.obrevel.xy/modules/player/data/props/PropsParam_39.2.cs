/*
 * Prop parameter that adds one field, fallPetId, to the base parameters.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_39 : PropsParam
	{
		public int fallPetId { get; set; }	}
}
