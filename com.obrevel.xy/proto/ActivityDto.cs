/*
 * Protobuf message describing one activity. It carries the subject, type, summary, description,
 * logic id and remarks, separate begin and end times for the activity and for its reward period, a
 * completion flag, reward rows and player rankings. Tag 1 nests the GeneralResponse fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.receive.dto.ActivityDto.
	/// The base-class fields travel in parentActivityDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class ActivityDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentActivityDto;
		[ProtoMember(2)]
		public int id;
		[ProtoMember(3)]
		public string subject;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public string summary;
		[ProtoMember(6)]
		public string descs;
		[ProtoMember(7)]
		public int logicId;
		[ProtoMember(8)]
		public long activityBeginTime;
		[ProtoMember(9)]
		public long activityEndTime;
		[ProtoMember(10)]
		public long rewardBeginTime;
		[ProtoMember(11)]
		public long rewardEndTime;
		[ProtoMember(12)]
		public string remarks;
		[ProtoMember(13)]
		public bool hasCompleted;
		/// <summary>
		/// Both lists start out empty rather than null.
		/// </summary>
		[ProtoMember(14)]
		public List<ActivityRewardItemDto> rewardItemDto = new List<ActivityRewardItemDto>();
		[ProtoMember(15)]
		public List<ActivityPlayerRankDto> activityPlayerRanks = new List<ActivityPlayerRankDto>();
	}
}
