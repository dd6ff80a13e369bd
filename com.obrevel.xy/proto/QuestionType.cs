/*
 * Holds one question-type record as eight scalar protobuf-net fields. Peers match fields by tag
 * number, so changing a number breaks compatibility with data written under the old one.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.question.QuestionType.
	/// </summary>
	[ProtoContract]
	public class QuestionType
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int rightNum;
		[ProtoMember(3)]
		public bool repeat;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public int answerEvent;
		[ProtoMember(6)]
		public int rewardValue;
		[ProtoMember(7)]
		public int chooesType;
		[ProtoMember(8)]
		public int questionNum;
	}
}
