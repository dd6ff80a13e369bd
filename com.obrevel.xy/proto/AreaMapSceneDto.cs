using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.AreaMapSceneDto.
	/// The base-class fields travel in parentAreaMapSceneDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class AreaMapSceneDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentAreaMapSceneDto;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public bool explored;
	}
}
