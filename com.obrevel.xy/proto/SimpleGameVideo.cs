using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.SimpleGameVideo.
	/// The base-class fields travel in parentSimpleGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class SimpleGameVideo
	{
		[ProtoMember(1)]
		public GeneralResponse parentSimpleGameVideo;
		[ProtoMember(2)]
		public string id;
		[ProtoMember(3)]
		public string winId;
		[ProtoMember(4)]
		public string createId;
		[ProtoMember(5)]
		public int gameMapId;
		[ProtoMember(6)]
		public bool auto;
		[ProtoMember(7)]
		public List<GameReport> gameReport = new List<GameReport>();
		[ProtoMember(8)]
		public DrawAction drawAction;
	}
}
