using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.BufferRemoveState.
	/// The base-class fields travel in parentBufferRemoveState, not in this message.
	/// </summary>
	[ProtoContract]
	public class BufferRemoveState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentBufferRemoveState;
		[ProtoMember(2)]
		public List<int> buffId = new List<int>();
	}
}
