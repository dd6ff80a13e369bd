/*
 * Protobuf-net wire shape of a random tollgate: an id plus a repeated list of integers under tag
 * 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.RandomTollgate.
	/// </summary>
	[ProtoContract]
	public class RandomTollgate
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> tollgateRandomMonsterId = new List<int>();
	}
}
