using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.PetIllustrationNotify.
	/// </summary>
	[ProtoContract]
	public class PetIllustrationNotify
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int status;
	}
}
