/*
 * Protobuf-net contract with an id, a base exp int and three lists. needExp holds long values, and
 * the other two lists hold int values.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.PetGrade.
	/// </summary>
	[ProtoContract]
	public class PetGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public List<long> needExp = new List<long>();
		[ProtoMember(3)]
		public List<int> skillPoint = new List<int>();
		[ProtoMember(4)]
		public int petGrowBaseExp;
		[ProtoMember(5)]
		public List<int> openEquipmentPart = new List<int>();
	}
}
