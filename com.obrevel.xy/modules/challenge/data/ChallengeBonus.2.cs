/*
 * Holds one challenge reward row keyed by id: player and pet experience and copper amounts, each
 * split by manual or auto play and by win or lose. ChallengeBonusConverter copies it field for
 * field to and from its wire message.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.challenge.data
{
	public class ChallengeBonus
	{
		public int id { get; set; }		public int manualWinPlayerExp { get; set; }		public int manualWinPetExp { get; set; }		public int manualLosePlayerExp { get; set; }		public int manualLosePetExp { get; set; }		public int autoWinPlayerExp { get; set; }		public int autoWinPetExp { get; set; }		public int autoLosePlayerExp { get; set; }		public int autoLosePetExp { get; set; }		public int manualWinCopper { get; set; }		public int manualLoseCopper { get; set; }		public int autoWinCopper { get; set; }		public int autoLoseCopper { get; set; }	}
}
