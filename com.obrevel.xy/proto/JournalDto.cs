using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.journal.dto.JournalDto.
	/// The base-class fields travel in parentJournalDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class JournalDto
	{
		[ProtoMember(1)]
		public List<int> journals = new List<int>();
		[ProtoMember(2)]
		public GeneralResponse parentJournalDto;
	}
}
