/*
 * Protobuf message for a nickname entry: an id plus three name strings, first, male and female.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Nickname.
	/// </summary>
	[ProtoContract]
	public class Nickname
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string firstName;
		[ProtoMember(3)]
		public string maleName;
		[ProtoMember(4)]
		public string femaleName;
	}
}
