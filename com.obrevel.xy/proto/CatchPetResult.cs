using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.CatchPetResult.
	/// The base-class fields travel in parentCatchPetResult, not in this message.
	/// </summary>
	[ProtoContract]
	public class CatchPetResult
	{
		[ProtoMember(1)]
		public GeneralResponse parentCatchPetResult;
		[ProtoMember(2)]
		public bool success;
		[ProtoMember(3)]
		public int petId;
		[ProtoMember(4)]
		public string id;
	}
}
