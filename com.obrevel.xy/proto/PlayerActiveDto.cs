using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.active.dto.PlayerActiveDto.
	/// The base-class fields travel in parentPlayerActiveDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerActiveDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentPlayerActiveDto;
		[ProtoMember(2)]
		public int point;
		[ProtoMember(3)]
		public List<ActiveEventNotify> activeEvents = new List<ActiveEventNotify>();
		[ProtoMember(4)]
		public List<ActiveProcessNotify> activeProcesses = new List<ActiveProcessNotify>();
	}
}
