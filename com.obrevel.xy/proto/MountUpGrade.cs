/*
 * Protobuf message for one mount grade: the exp needed, the feed and teach gains, costs and crit
 * rates, a move speed bonus and five attribute values, all 32-bit integers at field numbers 1 to
 * 15.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mount.data.MountUpGrade.
	/// </summary>
	[ProtoContract]
	public class MountUpGrade
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int needExp;
		[ProtoMember(3)]
		public int feedIncreaseExp;
		[ProtoMember(4)]
		public int feedDecreaseSilver;
		[ProtoMember(5)]
		public int feedOccurCritRate;
		[ProtoMember(6)]
		public int teachIncreaseExp;
		[ProtoMember(7)]
		public int teachDecreaseGold;
		[ProtoMember(8)]
		public int teachDecreasePropId;
		[ProtoMember(9)]
		public int teachOccurCritRate;
		[ProtoMember(10)]
		public int addMoveSpeed;
		[ProtoMember(11)]
		public int power;
		[ProtoMember(12)]
		public int agility;
		[ProtoMember(13)]
		public int intelligence;
		[ProtoMember(14)]
		public int endurance;
		[ProtoMember(15)]
		public int spirit;
	}
}
