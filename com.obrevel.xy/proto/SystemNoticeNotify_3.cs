using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_3.
	/// The base-class fields travel in parentSystemNoticeNotify_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_3
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_3;
		[ProtoMember(2)]
		public EquipmentDto equipmentDto;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
