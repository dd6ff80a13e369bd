/*
 * Wire form of an equipment item. The XYItem part nests at tag 1, and tags 2 to 30 carry single
 * ints and strings plus repeated int, double and string lists. Each list starts empty, so code
 * reading a freshly built message, or one decoded without that field, finds no items rather than
 * null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Equipment.
	/// The base-class fields travel in parentEquipment, not in this message.
	/// </summary>
	[ProtoContract]
	public class Equipment
	{
		[ProtoMember(1)]
		public XYItem parentEquipment;
		[ProtoMember(2)]
		public int partType;
		[ProtoMember(3)]
		public int extraCount;
		[ProtoMember(4)]
		public int suitId;
		[ProtoMember(5)]
		public List<int> mainPropertyId = new List<int>();
		[ProtoMember(6)]
		public List<int> mainPropertyEffect = new List<int>();
		[ProtoMember(7)]
		public List<int> shapeType = new List<int>();
		[ProtoMember(8)]
		public int fallItemId;
		/// <summary>
		/// factor1 and factor3 are repeated doubles while factor2 is repeated ints; the value type
		/// of each tag is part of the wire contract.
		/// </summary>
		[ProtoMember(9)]
		public List<double> factor1 = new List<double>();
		[ProtoMember(10)]
		public List<int> factor2 = new List<int>();
		[ProtoMember(11)]
		public List<double> factor3 = new List<double>();
		[ProtoMember(12)]
		public int minQualityHole;
		[ProtoMember(13)]
		public int maxQualityHole;
		[ProtoMember(14)]
		public int minPartHole;
		[ProtoMember(15)]
		public int maxPartHole;
		[ProtoMember(16)]
		public int type;
		[ProtoMember(17)]
		public List<int> ignoreStarId = new List<int>();
		[ProtoMember(18)]
		public List<string> raceCollection = new List<string>();
		[ProtoMember(19)]
		public List<string> petCollection = new List<string>();
		[ProtoMember(20)]
		public List<string> skillCollection = new List<string>();
		[ProtoMember(21)]
		public List<int> increaseGrade = new List<int>();
		[ProtoMember(22)]
		public int rankType;
		[ProtoMember(23)]
		public int maxNimbus;
		/// <summary>
		/// collectionRace and collectionPet are single strings, separate from the list fields
		/// raceCollection and petCollection at tags 18 and 19.
		/// </summary>
		[ProtoMember(24)]
		public string collectionRace;
		[ProtoMember(25)]
		public string collectionPet;
		[ProtoMember(26)]
		public int power;
		[ProtoMember(27)]
		public int agility;
		[ProtoMember(28)]
		public int intelligence;
		[ProtoMember(29)]
		public int endurance;
		[ProtoMember(30)]
		public int spirit;
	}
}
