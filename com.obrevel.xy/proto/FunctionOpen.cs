/*
 * Six fields under protobuf tags 1 to 6: int id, grade and plotId, string description and name,
 * and a bool close.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.FunctionOpen.
	/// </summary>
	[ProtoContract]
	public class FunctionOpen
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public int grade;
		[ProtoMember(4)]
		public string name;
		[ProtoMember(5)]
		public bool close;
		[ProtoMember(6)]
		public int plotId;
	}
}
