/*
 * Describes one scene: its own scalars, the players present, and npc states split into personal
 * and common lists of typed messages. Base response fields nest under tag 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.scene.dto.SceneDto.
	/// The base-class fields travel in parentSceneDto, not in this message.
	/// </summary>
	[ProtoContract]
	public class SceneDto
	{
		[ProtoMember(1)]
		public GeneralResponse parentSceneDto;
		[ProtoMember(2)]
		public int id;
		[ProtoMember(3)]
		public string name;
		[ProtoMember(4)]
		public int maxPlayerSize;
		[ProtoMember(5)]
		public int weatherId;
		/// <summary>
		/// Starts empty, so a scene sent with no players decodes to an empty list rather than null.
		/// </summary>
		[ProtoMember(6)]
		public List<SimpleXYPlayerDto> playerDtos = new List<SimpleXYPlayerDto>();
		/// <summary>
		/// Each element is a typed wrapper, so one list can carry npc states of different kinds.
		/// </summary>
		[ProtoMember(7)]
		public List<GameObjectTypedMessage> personalNpcStates = new List<GameObjectTypedMessage>();
		[ProtoMember(8)]
		public List<GameObjectTypedMessage> commonNpcStates = new List<GameObjectTypedMessage>();
		[ProtoMember(9)]
		public bool explored;
	}
}
