using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.WorldMapDto.
	/// The base-class fields travel in parentWorldMapDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class WorldMapDto
	{
		[ProtoMember(1)]
		public List<WorldMapSceneDto> scenes = new List<WorldMapSceneDto>();
		[ProtoMember(2)]
		public bool showTransmit;
		[ProtoMember(3)]
		public int transmitCd;
		[ProtoMember(4)]
		public GeneralResponse parentWorldMapDto;
		[ProtoMember(5)]
		public int areaMapId;
		[ProtoMember(6)]
		public int sceneId;
	}
}
