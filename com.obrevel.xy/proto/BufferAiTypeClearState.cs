using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.BufferAiTypeClearState.
	/// The base-class fields travel in parentBufferAiTypeClearState, not in this message.
	/// </summary>
	[ProtoContract]
	public class BufferAiTypeClearState
	{
		[ProtoMember(1)]
		public List<int> types = new List<int>();
		[ProtoMember(2)]
		public GameVideoTargetState parentBufferAiTypeClearState;
	}
}
