/*
 * Wire form of one helper tip row: id, subject, grade, type, a force flag, a times count, a
 * description and a tip text, tagged 1 to 8.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.LittleHelper.
	/// </summary>
	[ProtoContract]
	public class LittleHelper
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string subject;
		[ProtoMember(3)]
		public int grade;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public bool force;
		[ProtoMember(6)]
		public int times;
		[ProtoMember(7)]
		public string description;
		[ProtoMember(8)]
		public string tip;
	}
}
