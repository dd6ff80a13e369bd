/*
 * Protobuf-net wire shape that pairs a mission id with a repeated list of monster ids, each under
 * its own tag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.RandomTollgateMissionInfo.
	/// </summary>
	[ProtoContract]
	public class RandomTollgateMissionInfo
	{
		[ProtoMember(1)]
		public int missionID;
		[ProtoMember(2)]
		public List<int> monsterIds = new List<int>();
	}
}
