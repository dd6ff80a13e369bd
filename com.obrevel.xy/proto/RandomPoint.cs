/*
 * Protobuf-net wire shape of a random point: ids, a float x, y and radius, and the pair minGrade
 * and maxGrade.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.RandomPoint.
	/// </summary>
	[ProtoContract]
	public class RandomPoint
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public float x;
		[ProtoMember(4)]
		public float y;
		[ProtoMember(5)]
		public float radius;
		[ProtoMember(6)]
		public int minGrade;
		[ProtoMember(7)]
		public int maxGrade;
	}
}
