/*
 * Protobuf contract with an int scene id, three floats and a repeated int playerId list, which a
 * new instance starts empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.PlanWalkPointNotify.
	/// </summary>
	[ProtoContract]
	public class PlanWalkPointNotify
	{
		[ProtoMember(1)]
		public int sceneId;
		[ProtoMember(2)]
		public float x;
		[ProtoMember(3)]
		public float y;
		[ProtoMember(4)]
		public float moveSpeed;
		[ProtoMember(5)]
		public List<int> playerId = new List<int>();
	}
}
