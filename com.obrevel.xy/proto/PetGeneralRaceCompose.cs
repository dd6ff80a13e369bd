/*
 * Protobuf-net contract that pairs an id with a list of race ids; the list is empty rather than
 * null when tag 2 is absent.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetGeneralRaceCompose.
	/// </summary>
	[ProtoContract]
	public class PetGeneralRaceCompose
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<int> raceId = new List<int>();
	}
}
