using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.NumberEffectState.
	/// The base-class fields travel in parentNumberEffectState, not in this message.
	/// </summary>
	[ProtoContract]
	public class NumberEffectState
	{
		[ProtoMember(1)]
		public GameVideoTargetState parentNumberEffectState;
		[ProtoMember(2)]
		public List<NumberEffectDto> numberEffectDtos = new List<NumberEffectDto>();
	}
}
