/*
 * Wire form of one help entry: id, index, title, type, a param and its text lines.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Help.
	/// </summary>
	[ProtoContract]
	public class Help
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
		/// Holds the text lines in order; it starts empty, so a new instance never holds null here.
		/// </summary>
		[ProtoMember(6)]
		public List<string> content = new List<string>();
	}
}
