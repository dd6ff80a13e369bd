/*
 * Target state that adds hp and mp amounts to id and dead.
 */
namespace com.obrevel.xy.modules.game.dto
{

    public class AbsorbState : GameVideoTargetState
   {
	    public int hp;
	    public int mp;

	    public AbsorbState()
	    {
        }
    }
}
