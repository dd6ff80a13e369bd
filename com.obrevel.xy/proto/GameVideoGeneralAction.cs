using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoGeneralAction.
	/// The base-class fields travel in parentGameVideoGeneralAction, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoGeneralAction
	{
		[ProtoMember(1)]
		public GameVideoStateAction parentGameVideoGeneralAction;
		[ProtoMember(2)]
		public GameVideoActionTrigger trigger;
		[ProtoMember(3)]
		public int skillId;
		[ProtoMember(4)]
		public List<string> originalTargetIdSet = new List<string>();
	}
}
