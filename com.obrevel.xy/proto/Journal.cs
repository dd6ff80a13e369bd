/*
 * Wire form of one journal entry, laid out like a help entry plus a chapter id and a plot id at
 * tags 7 and 8.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Journal.
	/// </summary>
	[ProtoContract]
	public class Journal
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int index;
		[ProtoMember(3)]
		public string title;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public int param;
		/// <summary>
		/// The entry's text lines; the list starts empty, so a new instance never holds null here.
		/// </summary>
		[ProtoMember(6)]
		public List<string> content = new List<string>();
		[ProtoMember(7)]
		public int chapterId;
		[ProtoMember(8)]
		public int plotId;
	}
}
