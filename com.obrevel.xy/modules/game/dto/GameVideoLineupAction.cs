/*
 * Action that carries a ShortContingentDto for a lineup.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GameVideoLineupAction : GameVideoAction
   {

	    public ShortContingentDto shortContingent;

	    public GameVideoLineupAction()
	    {
        }
    }
}
