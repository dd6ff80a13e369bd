/*
 * Protobuf wire message for an auth code type record, with seven fields whose numbers 1 to 7 fix
 * their positions in the encoded bytes.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.authcode.AuthcodeType.
	/// </summary>
	[ProtoContract]
	public class AuthcodeType
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int type;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int itemId;
		[ProtoMember(5)]
		public string desc;
		[ProtoMember(6)]
		public bool general;
		[ProtoMember(7)]
		public bool unique;
	}
}
