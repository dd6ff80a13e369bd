/*
 * Protobuf-net contract for a challenge reward row with thirteen integer fields at tags 1 to 13.
 * Alongside the id, there is one amount for each pairing of manual or auto, win or lose, with
 * player exp, pet exp or copper.
 */
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.challenge.data.ChallengeBonus.
	/// </summary>
	[ProtoContract]
	public class ChallengeBonus
	{
		/// <summary>
		/// Row key; the reward amounts follow in tags 2 to 13.
		/// </summary>
		[ProtoMember(1)]
		public int id;
		[ProtoMember(2)]
		public int manualWinPlayerExp;
		[ProtoMember(3)]
		public int manualWinPetExp;
		[ProtoMember(4)]
		public int manualLosePlayerExp;
		[ProtoMember(5)]
		public int manualLosePetExp;
		[ProtoMember(6)]
		public int autoWinPlayerExp;
		[ProtoMember(7)]
		public int autoWinPetExp;
		[ProtoMember(8)]
		public int autoLosePlayerExp;
		[ProtoMember(9)]
		public int autoLosePetExp;
		[ProtoMember(10)]
		public int manualWinCopper;
		[ProtoMember(11)]
		public int manualLoseCopper;
		[ProtoMember(12)]
		public int autoWinCopper;
		[ProtoMember(13)]
		public int autoLoseCopper;
	}
}
