using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.BufferClearState.
	/// The base-class fields travel in parentBufferClearState, not in this message.
	/// </summary>
	[ProtoContract]
	public class BufferClearState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentBufferClearState;
	}
}
