using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.debris.dto.PlayerDebrisDto.
	/// The base-class fields travel in parentPlayerDebrisDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerDebrisDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerDebrisDto;
		[ProtoMember(2)]
		public int lastPvpTimes;
		[ProtoMember(3)]
		public List<string> debris = new List<string>();
	}
}
