using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.GemMixResultDto.
	/// The base-class fields travel in parentGemMixResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class GemMixResultDto
	{
		[ProtoMember(1)]
		public bool success;
		[ProtoMember(2)]
		public GeneralResponse parentGemMixResultDto;
	}
}
