using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoRound.
	/// The base-class fields travel in parentGameVideoRound, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideoRound
	{
		[ProtoMember(1)]
		public GeneralResponse parentGameVideoRound;
		[ProtoMember(2)]
		public int count;
		[ProtoMember(3)]
		public bool over;
		[ProtoMember(4)]
		public string winId;
		[ProtoMember(5)]
		public List<GameObjectTypedMessage> actions = new List<GameObjectTypedMessage>();
	}
}
