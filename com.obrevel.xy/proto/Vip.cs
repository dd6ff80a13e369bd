/*
 * One VIP level as a flat message of int, string and bool settings plus one repeated bool field,
 * each under a fixed tag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Vip.
	/// </summary>
	[ProtoContract]
	public class Vip
	{
		/// <summary>
		/// A field the sender leaves out keeps its default when read: 0 for ints, false for bools
		/// and null for the strings name and description.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int gold;
		[ProtoMember(4)]
		public int appendPlayerPoint;
		[ProtoMember(5)]
		public int buyCopyChallengeTime;
		[ProtoMember(6)]
		public int buyPointTime;
		[ProtoMember(7)]
		public int buyAddPoint;
		[ProtoMember(8)]
		public int buyTowerChallengeTime;
		[ProtoMember(9)]
		public int challengeCd;
		[ProtoMember(10)]
		public int pvePlayerExpRate;
		[ProtoMember(11)]
		public int pvePetExpRate;
		[ProtoMember(12)]
		public int freeTransmitTimes;
		[ProtoMember(13)]
		public int gameOnHookTime;
		[ProtoMember(14)]
		public int gameOverTime;
		[ProtoMember(15)]
		public string description;
		[ProtoMember(16)]
		public int towerChallengeTime;
		[ProtoMember(17)]
		public int catchPetRate;
		[ProtoMember(18)]
		public int gemMixRate;
		[ProtoMember(19)]
		public bool openVipHole;
		[ProtoMember(20)]
		public int pact;
		[ProtoMember(21)]
		public int extraRewardTaskCount;
		/// <summary>
		/// A repeated bool field: its list starts empty, and reading appends the decoded values, so
		/// an instance passed in to be filled keeps its earlier entries.
		/// </summary>
		[ProtoMember(22)]
		public List<bool> cornucopia = new List<bool>();
		[ProtoMember(23)]
		public bool openVipMall;
		[ProtoMember(24)]
		public bool openTowerGlod;
		[ProtoMember(25)]
		public bool ingoreStair;
		[ProtoMember(26)]
		public int refineCritRate;
		[ProtoMember(27)]
		public int maxStarId;
		[ProtoMember(28)]
		public int maxRefineCount;
		[ProtoMember(29)]
		public int maxWaterCount;
		[ProtoMember(30)]
		public int restoreWaterCount;
	}
}
