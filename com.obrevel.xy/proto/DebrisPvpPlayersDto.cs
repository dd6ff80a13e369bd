using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.debris.dto.DebrisPvpPlayersDto.
	/// The base-class fields travel in parentDebrisPvpPlayersDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class DebrisPvpPlayersDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentDebrisPvpPlayersDto;
		[ProtoMember(2)]
		public List<string> players = new List<string>();
	}
}
