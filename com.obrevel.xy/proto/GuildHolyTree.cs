/*
 * Holds one guild holy tree record as five integers, id, assets, maturity, fruitCount and
 * storageFruitCount, at members one to five.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.guild.data.GuildHolyTree.
	/// </summary>
	[ProtoContract]
	public class GuildHolyTree
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int assets;
		[ProtoMember(3)]
		public int maturity;
		[ProtoMember(4)]
		public int fruitCount;
		[ProtoMember(5)]
		public int storageFruitCount;
	}
}
