/*
 * Stop action that carries only its trigger.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GameVideoStopAction : GameVideoAction
   {
	    public GameVideoActionTrigger trigger;

	    public GameVideoStopAction()
	    {
    }
    }
}
