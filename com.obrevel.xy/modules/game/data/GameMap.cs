/*
 * Map definition with an id and a description; GameVideo loads it by gameMapId.
 */
namespace com.obrevel.xy.modules.game.data
{

    public class GameMap
   {
	    public int id;
	    public string description;

	    public GameMap()
	    {
        }
    }
}
