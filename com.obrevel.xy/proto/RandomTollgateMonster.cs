/*
 * Protobuf-net wire shape holding an id, three repeated integer lists and a dayNightType value.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.RandomTollgateMonster.
	/// </summary>
	[ProtoContract]
	public class RandomTollgateMonster
	{
		[ProtoMember(1)]
		public int id;
		/// <summary>
		/// The three lists travel under separate tags; nothing in this class ties their lengths
		/// together.
		/// </summary>
		[ProtoMember(2)]
		public List<int> npcMonsterId = new List<int>();
		[ProtoMember(3)]
		public List<int> randomRate = new List<int>();
		[ProtoMember(4)]
		public List<int> weatherId = new List<int>();
		[ProtoMember(5)]
		public int dayNightType;
	}
}
