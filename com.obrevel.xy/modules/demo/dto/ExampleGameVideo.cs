/*
 * Subclass of GameVideo for the example game; it adds no fields.
 */
using com.obrevel.xy.modules.game.dto;

namespace com.obrevel.xy.modules.demo.dto
{

    /**
	 * 示例游戏。攻击一刀，另一方死掉。
	 */

    public class ExampleGameVideo : GameVideo
    {
	    public ExampleGameVideo()
	    {
        }
    }
}
