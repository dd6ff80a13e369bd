using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ProtectState.
	/// The base-class fields travel in parentProtectState, not in this message.
	/// </summary>
	[ProtoContract]
	public class ProtectState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentProtectState;
		[ProtoMember(2)]
		public string protectId;
	}
}
