/*
 * Empty notification; its type alone signals the event.
 */
namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 战场销毁
	 */
    public class GameDestroyNotify
   {
	    public GameDestroyNotify()
	    {

    }
    }
}
