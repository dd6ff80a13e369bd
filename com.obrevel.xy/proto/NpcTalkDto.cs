using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.NpcTalkDto.
	/// The base-class fields travel in parentNpcTalkDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class NpcTalkDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentNpcTalkDto;
		[ProtoMember(2)]
		public List<GameObjectTypedMessage> acceptables = new List<GameObjectTypedMessage>();
		[ProtoMember(3)]
		public List<GameObjectTypedMessage> acceptedmissions = new List<GameObjectTypedMessage>();
	}
}
