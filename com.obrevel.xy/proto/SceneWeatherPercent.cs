/*
 * Protobuf-net wire shape with an id, a description and a repeated integer list named percent,
 * which starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.SceneWeatherPercent.
	/// </summary>
	[ProtoContract]
	public class SceneWeatherPercent
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string description;
		[ProtoMember(3)]
		public List<int> percent = new List<int>();
	}
}
