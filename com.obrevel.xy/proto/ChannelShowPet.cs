/*
 * Pairs a ChannelTalk in ct with a pet's string playerPetId, int petId, grade, cultivation id and
 * fighting value.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.ChannelShowPet.
	/// </summary>
	[ProtoContract]
	public class ChannelShowPet
	{
		[ProtoMember(1)]
		public string playerPetId;
		[ProtoMember(2)]
		public ChannelTalk ct;
		[ProtoMember(3)]
		public int fighting;
		[ProtoMember(4)]
		public int petId;
		[ProtoMember(5)]
		public int petGrade;
		[ProtoMember(6)]
		public int cultivationId;
	}
}
