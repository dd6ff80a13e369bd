/*
 * A trick definition as one flat protobuf message: int and string settings, one nested message in
 * trickParam and several repeated int fields, each under a fixed tag.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Trick.
	/// </summary>
	[ProtoContract]
	public class Trick
	{
		/// <summary>
		/// The ProtoMember numbers are the wire tags, and the other end matches fields by number,
		/// so renumbering or reusing one breaks messages already encoded.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int logicId;
		/// <summary>
		/// A nested message: it stays null after reading when the sender leaves field 5 out.
		/// </summary>
		[ProtoMember(5)]
		public GameObjectTypedMessage trickParam;
		[ProtoMember(6)]
		public int trickType;
		[ProtoMember(7)]
		public int targetSelectType;
		[ProtoMember(8)]
		public string icon;
		/// <summary>
		/// The repeated fields start as empty lists, so readers can loop over them without a null
		/// check, and protobuf-net adds the elements it reads to the list already there.
		/// </summary>
		[ProtoMember(9)]
		public List<int> carryId = new List<int>();
		[ProtoMember(10)]
		public List<int> skillTypeId = new List<int>();
		[ProtoMember(11)]
		public List<int> skillId = new List<int>();
		[ProtoMember(12)]
		public string probability;
		[ProtoMember(13)]
		public string triggerConditionParam;
		[ProtoMember(14)]
		public int buffId;
		[ProtoMember(15)]
		public int buffRound;
		[ProtoMember(16)]
		public string buffEffect;
		[ProtoMember(17)]
		public int propertyId;
		[ProtoMember(18)]
		public string propertyEffect;
		[ProtoMember(19)]
		public int specialEffectType;
		[ProtoMember(20)]
		public string specialEffect;
		[ProtoMember(21)]
		public List<int> triggerRace = new List<int>();
		[ProtoMember(22)]
		public int triggerType;
		[ProtoMember(23)]
		public List<int> targetRace = new List<int>();
		[ProtoMember(24)]
		public string hpEffect;
		[ProtoMember(25)]
		public string mpEffect;
		[ProtoMember(26)]
		public List<int> triggerPetId = new List<int>();
		[ProtoMember(27)]
		public List<int> targetPetId = new List<int>();
		[ProtoMember(28)]
		public bool triggerTip;
		[ProtoMember(29)]
		public int targetExistenceType;
	}
}
