using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.notice.dto.SystemNoticeNotify_2.
	/// The base-class fields travel in parentSystemNoticeNotify_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class SystemNoticeNotify_2
	{
		[ProtoMember(1)]
		public SystemNotify parentSystemNoticeNotify_2;
		[ProtoMember(2)]
		public EquipmentDto equipmentDto;
		[ProtoMember(3)]
		public PlayerInfoNotify playerInfo;
	}
}
