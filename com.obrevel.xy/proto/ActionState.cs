using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.ActionState.
	/// The base-class fields travel in parentActionState, not in this message.
	/// </summary>
	[ProtoContract]
	public class ActionState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentActionState;
		[ProtoMember(2)]
		public int hp;
		[ProtoMember(3)]
		public bool block;
		[ProtoMember(4)]
		public bool cirt;
		[ProtoMember(5)]
		public int mp;
	}
}
