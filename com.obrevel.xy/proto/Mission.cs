/*
 * Protobuf message for a mission definition with 18 numbered fields: ids, name and text, the
 * accept and submit NPC ids, four nested reward and condition messages, a scene id with trace
 * coordinates and tip, a next mission id and a gold amount.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.Mission.
	/// </summary>
	[ProtoContract]
	public class Mission
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int acceptNpcId;
		[ProtoMember(4)]
		public int submitNpcId;
		[ProtoMember(5)]
		public int type;
		[ProtoMember(6)]
		public string description;
		[ProtoMember(7)]
		public int repeatType;
		[ProtoMember(8)]
		public int timeLimist;
		/// <summary>
		/// These four nested messages are references and stay null until set, so readers must check
		/// them before use.
		/// </summary>
		[ProtoMember(9)]
		public AcceptRewards acceptRewards;
		[ProtoMember(10)]
		public SubmitRewards submitRewards;
		[ProtoMember(11)]
		public AcceptConditions acceptConditions;
		[ProtoMember(12)]
		public SubmitConditions submitConditions;
		[ProtoMember(13)]
		public int sceneId;
		[ProtoMember(14)]
		public float traceX;
		[ProtoMember(15)]
		public float traceY;
		[ProtoMember(16)]
		public string traceTip;
		[ProtoMember(17)]
		public int nextMissionId;
		[ProtoMember(18)]
		public int autoSubmitGold;
	}
}
