using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.SkillFireMpState.
	/// The base-class fields travel in parentSkillFireMpState, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillFireMpState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentSkillFireMpState;
		[ProtoMember(2)]
		public int mp;
	}
}
