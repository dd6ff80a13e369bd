/*
 * State action subclass with no extra fields.
 */
namespace com.obrevel.xy.modules.game.dto
{
    public class GameVideoPromoteDefenseAction : GameVideoStateAction
   {
        public GameVideoPromoteDefenseAction()
	    {
        }
    }
}
