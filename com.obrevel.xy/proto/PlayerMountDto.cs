using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.dto.PlayerMountDto.
	/// The base-class fields travel in parentPlayerMountDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerMountDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerMountDto;
		[ProtoMember(2)]
		public int ridingPetId;
		[ProtoMember(3)]
		public List<int> riddenPetIds = new List<int>();
	}
}
