using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.question.QuestionAnswerResultDto.
	/// The base-class fields travel in parentQuestionAnswerResultDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class QuestionAnswerResultDto
	{
		[ProtoMember(1)]
		public bool right;
		[ProtoMember(2)]
		public int rightTotal;
		[ProtoMember(3)]
		public bool end;
		[ProtoMember(4)]
		public GeneralResponse parentQuestionAnswerResultDto;
	}
}
