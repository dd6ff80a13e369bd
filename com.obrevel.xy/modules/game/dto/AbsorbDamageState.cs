/*
 * Target state subclass that adds no fields to id and dead.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class AbsorbDamageState : GameVideoTargetState
   {
        public AbsorbDamageState()
	    {
        }
    }
}
