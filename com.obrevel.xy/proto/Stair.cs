/*
 * Wire layout of one stair: an id, a name, a minimum score and a minimum join count.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cross.data.Stair.
	/// </summary>
	[ProtoContract]
	public class Stair
	{
		/// <summary>
		/// The ProtoMember numbers, not the field names, identify fields on the wire.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int minScore;
		[ProtoMember(4)]
		public int minJoinCount;
	}
}
