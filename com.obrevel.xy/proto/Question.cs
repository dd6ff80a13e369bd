/*
 * Holds one question record as a protobuf-net message of eight fields under tags 1 to 8; the four
 * answer strings and questionDesc stay null when the sender leaves them out.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.question.Question.
	/// </summary>
	[ProtoContract]
	public class Question
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int typeId;
		[ProtoMember(3)]
		public string answerOfA;
		[ProtoMember(4)]
		public string answerOfB;
		[ProtoMember(5)]
		public string answerOfC;
		[ProtoMember(6)]
		public string answerOfD;
		[ProtoMember(7)]
		public int key;
		[ProtoMember(8)]
		public string questionDesc;
	}
}
