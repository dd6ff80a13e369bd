/*
 * Places one pet in a lineup with its position, AI id and first flag; first decodes as false when
 * absent.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.dto.SimpleLineupPetDto.
	/// </summary>
	[ProtoContract]
	public class SimpleLineupPetDto
	{
		[ProtoMember(1)]
		public int position;
		[ProtoMember(2)]
		public bool first;
		[ProtoMember(3)]
		public string id;
		[ProtoMember(4)]
		public int aiId;
	}
}
