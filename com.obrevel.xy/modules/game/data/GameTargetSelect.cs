/*
 * Data row holding only an id and a description.
 */
namespace com.obrevel.xy.modules.game.data
{

    public class GameTargetSelect
   {
	    public int id;
	    public string description;

	    public GameTargetSelect()
	    {
    }
    }
}
