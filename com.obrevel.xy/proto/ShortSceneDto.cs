using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.ShortSceneDto.
	/// </summary>
	[ProtoContract]
	public class ShortSceneDto
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
	}
}
