/*
 * Announces a weather change in a scene, with npc states to add as typed messages and npc ids to
 * remove.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.SceneWeatherNotify.
	/// </summary>
	[ProtoContract]
	public class SceneWeatherNotify
	{
		[ProtoMember(1)]
		public int weatherId;
		[ProtoMember(2)]
		public int sceneId;
		[ProtoMember(3)]
		public List<GameObjectTypedMessage> addNpcStates = new List<GameObjectTypedMessage>();
		/// <summary>
		/// Both lists start empty, so an absent field leaves them empty rather than null.
		/// </summary>
		[ProtoMember(4)]
		public List<int> removeNpcStates = new List<int>();
	}
}
