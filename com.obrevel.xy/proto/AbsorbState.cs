using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.AbsorbState.
	/// The base-class fields travel in parentAbsorbState, not in this message.
	/// </summary>
	[ProtoContract]
	public class AbsorbState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentAbsorbState;
		[ProtoMember(2)]
		public int hp;
		[ProtoMember(3)]
		public int mp;
	}
}
