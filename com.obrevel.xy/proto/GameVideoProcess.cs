/*
 * Holds the rounds of a game video as one repeated field, which starts as an empty list rather
 * than null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.dto.GameVideoProcess.
	/// </summary>
	[ProtoContract]
	public class GameVideoProcess
	{
		[ProtoMember(1)]
		public List<GameVideoRound> gameVideoRounds = new List<GameVideoRound>();
	}
}
