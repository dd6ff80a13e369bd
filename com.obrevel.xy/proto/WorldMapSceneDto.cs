using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.WorldMapSceneDto.
	/// The base-class fields travel in parentWorldMapSceneDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class WorldMapSceneDto
	{
		[ProtoMember(1)]
		public int sceneId;
		[ProtoMember(2)]
		public bool explored;
		[ProtoMember(3)]
		public GeneralResponse parentWorldMapSceneDto;
	}
}
