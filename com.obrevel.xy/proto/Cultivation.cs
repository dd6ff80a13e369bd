/*
 * Protobuf-net contract for a pet cultivation entry: id, level and restoreItemCount as ints, name
 * and icon as strings.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.Cultivation.
	/// </summary>
	[ProtoContract]
	public class Cultivation
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int level;
		[ProtoMember(4)]
		public int restoreItemCount;
		[ProtoMember(5)]
		public string icon;
	}
}
