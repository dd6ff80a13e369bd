using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.MpRevertState.
	/// The base-class fields travel in parentMpRevertState, not in this message.
	/// </summary>
	[ProtoContract]
	public class MpRevertState
	{
		[ProtoMember(1)]
		public int mp;
		[ProtoMember(2)]
		public GameVideoTargetState parentMpRevertState;
	}
}
