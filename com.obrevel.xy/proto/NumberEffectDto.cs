using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.buff.dto.NumberEffectDto.
	/// </summary>
	[ProtoContract]
	public class NumberEffectDto
	{
		[ProtoMember(1)]
		public int numberEffectId;
		[ProtoMember(2)]
		public int value;
	}
}
