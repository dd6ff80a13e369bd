/*
 * Holds one boss entry: an id, repeated scene ids, repeated x and y floats, and a region string.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.BrushBoss.
	/// </summary>
	[ProtoContract]
	public class BrushBoss
	{
		[ProtoMember(1)]
		public int id;
		/// <summary>
		/// Each list starts empty, so an entry with no items decodes to an empty list, not null.
		/// </summary>
		[ProtoMember(2)]
		public List<int> sceneId = new List<int>();
		[ProtoMember(3)]
		public List<float> x = new List<float>();
		[ProtoMember(4)]
		public List<float> y = new List<float>();
		[ProtoMember(5)]
		public string region;
	}
}
