/*
 * Protobuf-net wire shape of a scene map's configuration: ids and names, size and grid values, two
 * float position-and-radius groups (x, y, radius and toX, toY, toRadius), music names, entry
 * requirements and a nested list of random tollgate areas.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.data.SceneMap.
	/// </summary>
	[ProtoContract]
	public class SceneMap
	{
		/// <summary>
		/// Protobuf identifies each value by its tag number, not its field name, so tags 1 to 30
		/// must stay in step with the peer that encodes this message.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int maxPlayerSize;
		[ProtoMember(4)]
		public int sceneType;
		[ProtoMember(5)]
		public int width;
		[ProtoMember(6)]
		public int weatherPercentId;
		[ProtoMember(7)]
		public int loginSceneId;
		[ProtoMember(8)]
		public float x;
		[ProtoMember(9)]
		public float y;
		[ProtoMember(10)]
		public float radius;
		[ProtoMember(11)]
		public int height;
		[ProtoMember(12)]
		public int gridSize;
		[ProtoMember(13)]
		public int gameMapId;
		/// <summary>
		/// Each element is a nested RandomTollgateInfo message repeated under tag 14; the list
		/// starts empty rather than null.
		/// </summary>
		[ProtoMember(14)]
		public List<RandomTollgateInfo> randomTollgateInfo = new List<RandomTollgateInfo>();
		[ProtoMember(15)]
		public int sceneResId;
		[ProtoMember(16)]
		public string description;
		[ProtoMember(17)]
		public string dayMusic;
		[ProtoMember(18)]
		public string nightMusic;
		[ProtoMember(19)]
		public float toX;
		[ProtoMember(20)]
		public float toY;
		[ProtoMember(21)]
		public float toRadius;
		[ProtoMember(22)]
		public int toSceneId;
		[ProtoMember(23)]
		public int loadingPic;
		[ProtoMember(24)]
		public int toShotId;
		[ProtoMember(25)]
		public int provinceMapId;
		[ProtoMember(26)]
		public int grade;
		[ProtoMember(27)]
		public string gradeDescription;
		[ProtoMember(28)]
		public int dayNightChange;
		[ProtoMember(29)]
		public int enterNeedPropId;
		[ProtoMember(30)]
		public int enterNeedPropCount;
	}
}
