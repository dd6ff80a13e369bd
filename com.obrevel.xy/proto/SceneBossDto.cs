using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.SceneBossDto.
	/// The base-class fields travel in parentSceneBossDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class SceneBossDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentSceneBossDto;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public int status;
		[ProtoMember(4)]
		public long refreshTimeRemain;
		[ProtoMember(5)]
		public int sceneBossId;
		[ProtoMember(6)]
		public string killedById;
		[ProtoMember(7)]
		public string killedByName;
		[ProtoMember(8)]
		public long bossRefreshTime;
	}
}
