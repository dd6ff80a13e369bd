/*
 * Wire form of one guild position row: an id, a name, a run of int-valued permission fields, two
 * limits and an ally value, tagged 1 to 17 in declaration order.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.GuildPosition.
	/// </summary>
	[ProtoContract]
	public class GuildPosition
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		/// <summary>
		/// These "is" fields are ints, not bools, so any integer, not only 0 or 1, survives a round
		/// trip unchanged.
		/// </summary>
		[ProtoMember(3)]
		public int isUpGrade;
		[ProtoMember(4)]
		public int isUpNotice;
		[ProtoMember(5)]
		public int isApproval;
		[ProtoMember(6)]
		public int isAppointPosition;
		[ProtoMember(7)]
		public int isInvita;
		[ProtoMember(8)]
		public int isExpel;
		[ProtoMember(9)]
		public int isTransferBoss;
		[ProtoMember(10)]
		public int isLeave;
		/// <summary>
		/// The name reads idDismiss, not isDismiss; the wire layout depends only on tag 11.
		/// </summary>
		[ProtoMember(11)]
		public int idDismiss;
		[ProtoMember(12)]
		public int isEnterScene;
		[ProtoMember(13)]
		public int isDonate;
		[ProtoMember(14)]
		public int playersLimit;
		[ProtoMember(15)]
		public int dayDonatelimit;
		[ProtoMember(16)]
		public int isHolyTreeUpGrade;
		[ProtoMember(17)]
		public int ally;
	}
}
