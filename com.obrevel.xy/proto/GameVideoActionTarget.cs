/*
 * Pairs a string id with a list of number effect messages, which starts empty rather than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoActionTarget.
	/// </summary>
	[ProtoContract]
	public class GameVideoActionTarget
	{
		[ProtoMember(1)]
		public string id;
		[ProtoMember(2)]
		public List<NumberEffectDto> numberEffectDtos = new List<NumberEffectDto>();
	}
}
