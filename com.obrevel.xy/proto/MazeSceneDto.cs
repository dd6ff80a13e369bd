using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.maze.dto.MazeSceneDto.
	/// The base-class fields travel in parentMazeSceneDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class MazeSceneDto
	{
		[ProtoMember(1)]
		public SceneDto parentMazeSceneDto;
		[ProtoMember(2)]
		public long expireAt;
		[ProtoMember(3)]
		public int delayTimes;
		[ProtoMember(4)]
		public int currentLayer;
		[ProtoMember(5)]
		public int maxLayer;
	}
}
