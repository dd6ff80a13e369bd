/*
 * Protocol-buffer message of four int fields with tags 1 to 4; zero values are left out of the
 * encoding and read back as zero.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.PlayerPetDrawUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class PlayerPetDrawUpdateNotify
	{
		[ProtoMember(1)]
		public int normalRemainFreeTimes;
		[ProtoMember(2)]
		public int normalFreeCd;
		[ProtoMember(3)]
		public int advanceRemainFreeTimes;
		[ProtoMember(4)]
		public int advanceFreeCd;
	}
}
