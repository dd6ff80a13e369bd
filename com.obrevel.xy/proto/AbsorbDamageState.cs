using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.AbsorbDamageState.
	/// The base-class fields travel in parentAbsorbDamageState, not in this message.
	/// </summary>
	[ProtoContract]
	public class AbsorbDamageState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentAbsorbDamageState;
	}
}
