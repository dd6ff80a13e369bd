using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.AreaMapDto.
	/// The base-class fields travel in parentAreaMapDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class AreaMapDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentAreaMapDto;
		[ProtoMember(2)]
		public List<AreaMapSceneDto> scenes = new List<AreaMapSceneDto>();
		[ProtoMember(3)]
		public bool showTransmit;
		[ProtoMember(4)]
		public int transmitCd;
		[ProtoMember(5)]
		public int areaMapId;
		[ProtoMember(6)]
		public int sceneId;
		[ProtoMember(7)]
		public int transimitTimes;
	}
}
