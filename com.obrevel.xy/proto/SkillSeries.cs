/*
 * Wire layout of a skill series: an id, a name and two integer lists.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.SkillSeries.
	/// </summary>
	[ProtoContract]
	public class SkillSeries
	{
		[ProtoMember(1)]
		public int id;
		/// <summary>
		/// Starts as an empty list, not null, which the converter's fillInto depends on when it
		/// appends.
		/// </summary>
		[ProtoMember(2)]
		public List<int> skillId = new List<int>();
		[ProtoMember(3)]
		public List<int> skillPoint = new List<int>();
		[ProtoMember(4)]
		public string name;
	}
}
