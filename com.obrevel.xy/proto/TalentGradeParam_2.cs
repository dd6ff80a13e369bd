using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.talent.TalentGradeParam_2.
	/// The base-class fields travel in parentTalentGradeParam_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class TalentGradeParam_2
	{
		[ProtoMember(1)]
		public TalentGradeParam parentTalentGradeParam_2;
		[ProtoMember(2)]
		public List<int> propertyId = new List<int>();
		[ProtoMember(3)]
		public List<int> effect = new List<int>();
	}
}
