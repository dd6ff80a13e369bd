/*
 * Reward table for a challenge, split by manual or auto play and by win or lose. Each case has
 * player exp, pet exp and copper amounts.
 */
namespace com.obrevel.xy.modules.challenge.data
{

    public class ChallengeBonus
   {
	    /// <summary>
	    /// Two named constants, CHALLENGER_ID 1 and PASSIVE_ID 2, declared beside the id field.
	    /// </summary>
	    public const int CHALLENGER_ID = 1;
	    public const int PASSIVE_ID = 2;
	    public int id;
	    public int manualWinPlayerExp;
	    public int manualWinPetExp;
	    public int manualLosePlayerExp;
	    public int manualLosePetExp;
	    public int autoWinPlayerExp;
	    public int autoWinPetExp;
	    public int autoLosePlayerExp;
	    public int autoLosePetExp;
	    public int manualWinCopper;
	    public int manualLoseCopper;
	    public int autoWinCopper;
	    public int autoLoseCopper;

	    public ChallengeBonus()
	    {
        }
    }
}
