using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.maze.dto.MazeDelayResultDto.
	/// The base-class fields travel in parentMazeDelayResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class MazeDelayResultDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentMazeDelayResultDto;
		[ProtoMember(2)]
		public long expireAt;
		[ProtoMember(3)]
		public int delayTimes;
	}
}
