/*
 * Protobuf-net contract for a debris pvp reward: itemId and itemCount int lists starting empty,
 * and playerExp, petExp and silver amounts.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.debris.data.DebrisPvpReward.
	/// </summary>
	[ProtoContract]
	public class DebrisPvpReward
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> itemId = new List<int>();
		[ProtoMember(3)]
		public List<int> itemCount = new List<int>();
		[ProtoMember(4)]
		public int playerExp;
		[ProtoMember(5)]
		public int petExp;
		[ProtoMember(6)]
		public int silver;
	}
}
