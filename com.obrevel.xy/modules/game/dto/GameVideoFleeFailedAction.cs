/*
 * Failed-flee action that carries only its trigger.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GameVideoFleeFailedAction : GameVideoAction
    {
        public GameVideoActionTrigger trigger;
        public GameVideoFleeFailedAction()
	    {
        }
    }
}
