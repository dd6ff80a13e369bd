/*
 * Action that carries a single plotId.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GameVideoPlotAction : GameVideoAction
   {
	    public int plotId;

	    public GameVideoPlotAction()
	    {
        }
    }
}
