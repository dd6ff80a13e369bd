/*
 * AI definition row with a name, a description, actionSelectId and targetSelectId, and a petAiable
 * flag.
 */
namespace com.obrevel.xy.modules.game.data
{

    public class GameAi
    {
        public int id;
        public string name;
        public string description;
        public int actionSelectId;
        public int targetSelectId;
        public bool petAiable;

	    public GameAi()
	    {
        }
    }
}
