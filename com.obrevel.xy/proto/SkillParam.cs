using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.SkillParam.
	/// The base-class fields travel in parentSkillParam, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentSkillParam;
		[ProtoMember(2)]
		public int probability;
		[ProtoMember(3)]
		public string targetExtarHp;
	}
}
