using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.journal.dto.JournalNotify.
	/// </summary>
	[ProtoContract]
	public class JournalNotify
	{
		[ProtoMember(1)]
		public List<int> journalId = new List<int>();
	}
}
