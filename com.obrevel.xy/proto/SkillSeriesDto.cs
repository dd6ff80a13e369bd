using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.SkillSeriesDto.
	/// </summary>
	[ProtoContract]
	public class SkillSeriesDto
	{
		[ProtoMember(1)]
		public int skillSeriesId;
		[ProtoMember(2)]
		public int skillPoint;
	}
}
