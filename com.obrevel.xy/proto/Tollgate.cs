/*
 * Declares the protobuf-net wire form of a tollgate record: twenty-one tagged fields of numbers, a
 * flag, strings, int lists and a nested TollgateEvents message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.Tollgate.
	/// </summary>
	[ProtoContract]
	public class Tollgate
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int grade;
		[ProtoMember(3)]
		public int reliveSceneId;
		[ProtoMember(4)]
		public float reliveX;
		[ProtoMember(5)]
		public float reliveY;
		[ProtoMember(6)]
		public int fleeRate;
		[ProtoMember(7)]
		public int minGrade;
		[ProtoMember(8)]
		public int maxGrade;
		[ProtoMember(9)]
		public bool catchable;
		[ProtoMember(10)]
		public int firstPopu;
		/// <summary>
		/// List fields start as empty lists, so an instance with no entries holds an empty list,
		/// not null.
		/// </summary>
		[ProtoMember(11)]
		public List<int> benchPopu = new List<int>();
		[ProtoMember(12)]
		public int gameMapId;
		[ProtoMember(13)]
		public int point;
		[ProtoMember(14)]
		public string style;
		[ProtoMember(15)]
		public int tollgateOverGuideId;
		/// <summary>
		/// Nested message; null unless assigned or decoded.
		/// </summary>
		[ProtoMember(16)]
		public TollgateEvents tollgateEvents;
		[ProtoMember(17)]
		public float reliveRadius;
		[ProtoMember(18)]
		public string battleMusic;
		[ProtoMember(19)]
		public int reliveShotId;
		[ProtoMember(20)]
		public List<int> firstMonsterId = new List<int>();
		[ProtoMember(21)]
		public int alertRate;
	}
}
