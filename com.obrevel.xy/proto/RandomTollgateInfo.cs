/*
 * Protobuf-net wire shape of a random-tollgate area: float position, radius and distance, integer
 * rates and interval, and nested mission entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.RandomTollgateInfo.
	/// </summary>
	[ProtoContract]
	public class RandomTollgateInfo
	{
		[ProtoMember(1)]
		public float x;
		[ProtoMember(2)]
		public float y;
		[ProtoMember(3)]
		public float radius;
		[ProtoMember(4)]
		public int radmonTollgateId;
		[ProtoMember(5)]
		public int rate;
		[ProtoMember(6)]
		public int addRate;
		[ProtoMember(7)]
		public float distance;
		[ProtoMember(8)]
		public int interval;
		/// <summary>
		/// Each entry is encoded as a nested RandomTollgateMissionInfo message; the list starts
		/// empty rather than null.
		/// </summary>
		[ProtoMember(9)]
		public List<RandomTollgateMissionInfo> randomTollgateMissionInfos = new List<RandomTollgateMissionInfo>();
	}
}
