using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.dto.question.PlayerQuestionDto.
	/// The base-class fields travel in parentPlayerQuestionDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class PlayerQuestionDto
	{
		[ProtoMember(1)]
		public int typeId;
		[ProtoMember(2)]
		public List<int> rightQuestionIds = new List<int>();
		[ProtoMember(3)]
		public GeneralResponse parentPlayerQuestionDto;
	}
}
