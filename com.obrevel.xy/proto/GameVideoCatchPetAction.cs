using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoCatchPetAction.
	/// The base-class fields travel in parentGameVideoCatchPetAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoCatchPetAction
	{
		[ProtoMember(1)]
		public GameVideoAction parentGameVideoCatchPetAction;
		[ProtoMember(2)]
		public GameVideoActionTrigger trigger;
		[ProtoMember(3)]
		public string petId;
	}
}
