/*
 * Wire message for the PropsParam_34 data type, carrying scene, mission, buff, position, shot and
 * radius fields. Unlike most sibling messages, its base-class part sits at tag 8 rather than tag
 * 1.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.props.PropsParam_34.
	/// The base-class fields travel in parentPropsParam_34, not in this message.
	/// </summary>
	[ProtoContract]
	public class PropsParam_34
	{
		[ProtoMember(1)]
		public int toSceneId;
		[ProtoMember(2)]
		public List<int> missionIds = new List<int>();
		[ProtoMember(3)]
		public string missionId;
		[ProtoMember(4)]
		public string buffId;
		[ProtoMember(5)]
		public List<int> buffIds = new List<int>();
		[ProtoMember(6)]
		public string sceneType;
		[ProtoMember(7)]
		public List<int> sceneTypes = new List<int>();
		/// <summary>
		/// The tag numbers, not the field order, set the wire layout, so renumbering a member
		/// breaks reading data encoded earlier.
		/// </summary>
		[ProtoMember(8)]
		public PropsParam parentPropsParam_34;
		[ProtoMember(9)]
		public int toX;
		[ProtoMember(10)]
		public int toY;
		[ProtoMember(11)]
		public int shotId;
		[ProtoMember(12)]
		public int radius;
	}
}
