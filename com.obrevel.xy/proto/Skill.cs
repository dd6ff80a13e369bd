/*
 * Holds a skill's definition as a protobuf-net contract: the serializer reads and writes each
 * public field under the tag number in its ProtoMember attribute. The class has no behaviour of
 * its own; values arrive by deserialization or direct field writes. On the wire, tags identify
 * fields, not names or declaration order, so renumbering a tag breaks matching with data written
 * under the old number.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.Skill.
	/// </summary>
	[ProtoContract]
	public class Skill
	{
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public string name;
		[ProtoMember(3)]
		public string description;
		[ProtoMember(4)]
		public int type;
		[ProtoMember(5)]
		public int targetType;
		[ProtoMember(6)]
		public int targetCount;
		[ProtoMember(7)]
		public int mp;
		[ProtoMember(8)]
		public int logicId;
		[ProtoMember(9)]
		public int targetSelectType;
		[ProtoMember(10)]
		public int coolRound;
		[ProtoMember(11)]
		public int mood;
		[ProtoMember(12)]
		public int targetSelectId;
		[ProtoMember(13)]
		public int flowId;
		[ProtoMember(14)]
		public int selfType;
		/// <summary>
		/// The constructor leaves this nested GameObjectTypedMessage null.
		/// </summary>
		[ProtoMember(15)]
		public GameObjectTypedMessage skillParam;
		[ProtoMember(16)]
		public string triggerHp;
		[ProtoMember(17)]
		public string triggerMp;
		[ProtoMember(18)]
		public string triggerBuffRate;
		/// <summary>
		/// The list fields start as empty lists, so a fresh object needs no null check before
		/// adding or enumerating; protobuf-net adds decoded elements to the existing list.
		/// </summary>
		[ProtoMember(19)]
		public List<int> triggerBuffId = new List<int>();
		[ProtoMember(20)]
		public List<string> triggerBuffEffect = new List<string>();
		[ProtoMember(21)]
		public List<int> triggerBuffRound = new List<int>();
		[ProtoMember(22)]
		public string targetHp;
		[ProtoMember(23)]
		public string targetMp;
		[ProtoMember(24)]
		public string targetBuffRate;
		[ProtoMember(25)]
		public List<int> targetBuffId = new List<int>();
		[ProtoMember(26)]
		public List<string> targetBuffEffect = new List<string>();
		[ProtoMember(27)]
		public List<int> targetBuffRound = new List<int>();
		[ProtoMember(28)]
		public string triggerHpRate;
		[ProtoMember(29)]
		public string triggerMpRate;
		[ProtoMember(30)]
		public string targetHpRate;
		[ProtoMember(31)]
		public string targetMpRate;
		[ProtoMember(32)]
		public int effectType;
		[ProtoMember(33)]
		public List<int> skillAiType = new List<int>();
		[ProtoMember(34)]
		public string icon;
		[ProtoMember(35)]
		public int category;
		[ProtoMember(36)]
		public int effectPosition;
		[ProtoMember(37)]
		public int hitEffectPosition;
		[ProtoMember(38)]
		public int hitEffectScope;
		[ProtoMember(39)]
		public string targetExtraHp;
		[ProtoMember(40)]
		public int clientSelectType;
		[ProtoMember(41)]
		public int hitRecoverMp;
		[ProtoMember(42)]
		public string clientSelectTip;
		[ProtoMember(43)]
		public int vocationType;
		[ProtoMember(44)]
		public int triggerTrickType;
		/// <summary>
		/// Tag 45 is the highest used; a new field needs an unused tag.
		/// </summary>
		[ProtoMember(45)]
		public int elementType;
	}
}
