/*
 * Protobuf message describing an activity logic type: its name and display texts, a prefab path,
 * and a show flag, under tags 1 to 7.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.data.ActivityLogicType.
	/// </summary>
	[ProtoContract]
	public class ActivityLogicType
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string subject;
		[ProtoMember(4)]
		public string summary;
		[ProtoMember(5)]
		public string lable;
		[ProtoMember(6)]
		public string prefabPath;
		[ProtoMember(7)]
		public bool show;
	}
}
