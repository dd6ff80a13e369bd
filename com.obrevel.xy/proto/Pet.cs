/*
 * Carries one pet definition as a flat message with 65 numbered fields and no nested base message.
 * Each field is matched on the wire by its ProtoMember tag, not by its name or position, so tags
 * must stay unique and unchanged for both ends to agree.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.pet.data.Pet.
	/// </summary>
	[ProtoContract]
	public class Pet
	{
		/// <summary>
		/// Tag 1 here is a plain int id, not a nested base message as in the Dto types.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int intimate;
		[ProtoMember(4)]
		public int grade;
		[ProtoMember(5)]
		public string style;
		[ProtoMember(6)]
		public int raceId;
		[ProtoMember(7)]
		public int nature;
		[ProtoMember(8)]
		public int variety;
		[ProtoMember(9)]
		public int scale;
		[ProtoMember(10)]
		public int population;
		[ProtoMember(11)]
		public int level;
		[ProtoMember(12)]
		public int moodId;
		/// <summary>
		/// Repeated int field that starts as an empty list rather than null, so it stays empty when
		/// no values arrive.
		/// </summary>
		[ProtoMember(13)]
		public List<int> skillSeriesId = new List<int>();
		[ProtoMember(14)]
		public List<int> trickId = new List<int>();
		[ProtoMember(15)]
		public int degree;
		[ProtoMember(16)]
		public int materialValue;
		[ProtoMember(17)]
		public int resultValue;
		[ProtoMember(18)]
		public int composeMateridlId;
		[ProtoMember(19)]
		public int composeMaterialNum;
		/// <summary>
		/// Tags 20 through 24 hold one growing value each for power, agility, intelligence,
		/// endurance and spirit.
		/// </summary>
		[ProtoMember(20)]
		public int powerGrowing;
		[ProtoMember(21)]
		public int agilityGrowing;
		[ProtoMember(22)]
		public int intelligenceGrowing;
		[ProtoMember(23)]
		public int enduranceGrowing;
		[ProtoMember(24)]
		public int spiritGrowing;
		[ProtoMember(25)]
		public int gameAiId;
		[ProtoMember(26)]
		public int batter;
		[ProtoMember(27)]
		public int shapeType;
		[ProtoMember(28)]
		public List<int> equipmentIds = new List<int>();
		[ProtoMember(29)]
		public int composeDeSilver;
		[ProtoMember(30)]
		public int guideOrder;
		[ProtoMember(31)]
		public List<string> effects = new List<string>();
		/// <summary>
		/// Tags 32 through 41 give a min and a max field for each of those same five attributes, in
		/// the same order.
		/// </summary>
		[ProtoMember(32)]
		public int minPower;
		[ProtoMember(33)]
		public int maxPower;
		[ProtoMember(34)]
		public int minAgility;
		[ProtoMember(35)]
		public int maxAgility;
		[ProtoMember(36)]
		public int minIntelligence;
		[ProtoMember(37)]
		public int maxIntelligence;
		[ProtoMember(38)]
		public int minEndurance;
		[ProtoMember(39)]
		public int maxEndurance;
		[ProtoMember(40)]
		public int minSpirit;
		[ProtoMember(41)]
		public int maxSpirit;
		[ProtoMember(42)]
		public int type;
		[ProtoMember(43)]
		public int composeRate;
		[ProtoMember(44)]
		public int returnFallItemId;
		[ProtoMember(45)]
		public string description;
		[ProtoMember(46)]
		public string howToGet;
		[ProtoMember(47)]
		public int composeIntimate;
		[ProtoMember(48)]
		public int followScale;
		[ProtoMember(49)]
		public int keepRun;
		[ProtoMember(50)]
		public int callOfPropId;
		[ProtoMember(51)]
		public int callOfPropCount;
		[ProtoMember(52)]
		public int unlockGrade;
		[ProtoMember(53)]
		public int rideAction;
		[ProtoMember(54)]
		public int ridePrice;
		[ProtoMember(55)]
		public int rideSpeed;
		/// <summary>
		/// One of the few float fields, along with x and y at tags 59 and 60; floats travel as
		/// fixed 32-bit values.
		/// </summary>
		[ProtoMember(56)]
		public float rideScale;
		[ProtoMember(57)]
		public int pact;
		[ProtoMember(58)]
		public int sceneId;
		[ProtoMember(59)]
		public float x;
		[ProtoMember(60)]
		public float y;
		[ProtoMember(61)]
		public int initSpiritualPower;
		[ProtoMember(62)]
		public int initCultivationId;
		[ProtoMember(63)]
		public int maxCultivationId;
		/// <summary>
		/// Another repeated int list beside trickId at tag 14; each is its own field with its own
		/// tag.
		/// </summary>
		[ProtoMember(64)]
		public List<int> trickGrade = new List<int>();
		/// <summary>
		/// Tag 65 is the highest in use, so a new field needs 66 or another unused number.
		/// </summary>
		[ProtoMember(65)]
		public string battleMp;
	}
}
