/*
 * Protocol-buffer message of five fields; x and y are floats, each sent as a fixed four bytes
 * whatever its value.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.PointResetNotify.
	/// </summary>
	[ProtoContract]
	public class PointResetNotify
	{
		[ProtoMember(1)]
		public string playerId;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public float x;
		[ProtoMember(4)]
		public float y;
		[ProtoMember(5)]
		public int moveSpeed;
	}
}
