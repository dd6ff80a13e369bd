/*
 * Protobuf-net contract for a cornucopia entry: four int scalars and three int lists, daysID, days
 * and takeGold, each starting empty so a decoded message never holds a null list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.cornucopia.data.Cornucopia.
	/// </summary>
	[ProtoContract]
	public class Cornucopia
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int putGold;
		[ProtoMember(3)]
		public int rate;
		[ProtoMember(4)]
		public int extraGold;
		[ProtoMember(5)]
		public List<int> daysID = new List<int>();
		[ProtoMember(6)]
		public List<int> days = new List<int>();
		[ProtoMember(7)]
		public List<int> takeGold = new List<int>();
	}
}
