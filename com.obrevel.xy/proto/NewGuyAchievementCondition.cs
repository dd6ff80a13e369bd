/*
 * Protobuf message for one condition of a new-player achievement: the ids, a memo, a logic id with
 * its float parameters, and a version.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.data.NewGuyAchievementCondition.
	/// </summary>
	[ProtoContract]
	public class NewGuyAchievementCondition
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int achievementId;
		[ProtoMember(3)]
		public string memo;
		[ProtoMember(4)]
		public int logicId;
		/// <summary>
		/// Starts empty, so fillInto can append to it without first creating a list.
		/// </summary>
		[ProtoMember(5)]
		public List<float> logicParams = new List<float>();
		[ProtoMember(6)]
		public int version;
	}
}
