/*
 * Carries a point (x, y), a shot id and a player id as a protobuf message with tags 1 to 4.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.PointChangeNotify.
	/// </summary>
	[ProtoContract]
	public class PointChangeNotify
	{
		[ProtoMember(1)]
		public float x;
		[ProtoMember(2)]
		public float y;
		[ProtoMember(3)]
		public int shotId;
		[ProtoMember(4)]
		public string playerId;
	}
}
