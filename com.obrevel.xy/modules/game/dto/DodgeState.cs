/*
 * Target state subclass with no extra fields.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class DodgeState : GameVideoTargetState
   {
        public DodgeState()
	    {
    }
    }
}
