/*
 * State action subclass with no extra fields.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GameVideoBuffAction : GameVideoStateAction
   {
        public GameVideoBuffAction()
	    {
        }
    }
}
