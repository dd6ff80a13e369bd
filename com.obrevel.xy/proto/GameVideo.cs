using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideo.
	/// The base-class fields travel in parentGameVideo, not in this message.
	/// </summary>
	[ProtoContract]
	public class GameVideo
	{
		[ProtoMember(1)]
		public GeneralResponse parentGameVideo;
		[ProtoMember(2)]
		public GameVideoProcess proccess;
		[ProtoMember(3)]
		public string id;
		[ProtoMember(4)]
		public string createId;
		[ProtoMember(5)]
		public ContingentDto AContingent;
		[ProtoMember(6)]
		public ContingentDto BContingent;
		[ProtoMember(7)]
		public int gameMapId;
		[ProtoMember(8)]
		public bool auto;
		[ProtoMember(9)]
		public int maxRound;
		[ProtoMember(10)]
		public int commandTime;
	}
}
