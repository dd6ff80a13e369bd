using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.EquipmentDto.
	/// The base-class fields travel in parentEquipmentDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class EquipmentDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentEquipmentDto;
		[ProtoMember(2)]
		public string uniqueId;
		[ProtoMember(3)]
		public EquipmentExtraDto equipmentExtraDto;
		[ProtoMember(4)]
		public int equipmentId;
	}
}
