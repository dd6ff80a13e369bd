/*
 * Data row with an id and two integer factors.
 */
namespace com.obrevel.xy.modules.game.data
{

    public class GameFactor
   {
	    public int id;
	    public int factor1;
	    public int factor2;

	    public GameFactor()
	    {
    }
	}
}
