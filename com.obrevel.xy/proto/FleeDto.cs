using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.FleeDto.
	/// The base-class fields travel in parentFleeDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class FleeDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentFleeDto;
		[ProtoMember(2)]
		public string gameId;
		[ProtoMember(3)]
		public bool success;
		[ProtoMember(4)]
		public GameReport gameReport;
	}
}
