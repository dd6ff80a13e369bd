/*
 * Wire form of one hero row: identity and description text, icon, move speed, pet ids, silver, and
 * a start scene with float position and radius.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Hero.
	/// </summary>
	[ProtoContract]
	public class Hero
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public int gender;
		[ProtoMember(4)]
		public string style;
		[ProtoMember(5)]
		public string description;
		[ProtoMember(6)]
		public int icon;
		[ProtoMember(7)]
		public int moveSpeed;
		/// <summary>
		/// The pet ids and pet descriptions are two separate lists; nothing in this message ties
		/// their lengths together.
		/// </summary>
		[ProtoMember(8)]
		public List<int> petId = new List<int>();
		[ProtoMember(9)]
		public int silver;
		[ProtoMember(10)]
		public int sceneId;
		/// <summary>
		/// x, y and radius are floats here, so they carry fractional positions.
		/// </summary>
		[ProtoMember(11)]
		public float x;
		[ProtoMember(12)]
		public float y;
		[ProtoMember(13)]
		public float radius;
		[ProtoMember(14)]
		public List<string> petDescription = new List<string>();
	}
}
