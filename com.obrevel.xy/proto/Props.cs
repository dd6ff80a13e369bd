using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Props.
	/// The base-class fields travel in parentProps, not in this message.
	/// </summary>
	[ProtoContract]
	public class Props
	{
		[ProtoMember(1)]
		public XYItem parentProps;
		[ProtoMember(2)]
		public int logicId;
		[ProtoMember(3)]
		public int targetType;
		[ProtoMember(4)]
		public bool applyNow;
		[ProtoMember(5)]
		public GameObjectTypedMessage propsParam;
		[ProtoMember(6)]
		public int targetSelectType;
		[ProtoMember(7)]
		public int subItemType;
		[ProtoMember(8)]
		public string applyTip;
		[ProtoMember(9)]
		public bool showable;
	}
}
