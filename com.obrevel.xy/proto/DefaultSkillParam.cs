using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.DefaultSkillParam.
	/// The base-class fields travel in parentDefaultSkillParam, not in this message.
	/// </summary>
	[ProtoContract]
	public class DefaultSkillParam
	{
		[ProtoMember(1)]
		public SkillParam parentDefaultSkillParam;
	}
}
