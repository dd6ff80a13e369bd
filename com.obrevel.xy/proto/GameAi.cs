/*
 * Holds one game AI entry: an id, a name, a description, two integer selector ids and a petAiable
 * flag.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.game.data.GameAi.
	/// </summary>
	[ProtoContract]
	public class GameAi
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int actionSelectId;
		[ProtoMember(5)]
		public int targetSelectId;
		[ProtoMember(6)]
		public bool petAiable;
	}
}
