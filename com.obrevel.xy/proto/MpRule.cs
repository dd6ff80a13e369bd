/*
 * Protobuf message for an MP rule: id, name, and two integers, triggerMp and targetMp.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.MpRule.
	/// </summary>
	[ProtoContract]
	public class MpRule
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int triggerMp;
		[ProtoMember(4)]
		public int targetMp;
	}
}
