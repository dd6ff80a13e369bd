/*
 * Result action base that extends GameVideoAction; DrawResult and GameReport derive from it.
 */
namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 战斗结果
	 */

    public class GameVideoResult : GameVideoAction
    {
        public GameVideoResult()
	    {
        }
    }
}
