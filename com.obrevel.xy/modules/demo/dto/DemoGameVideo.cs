/*
 * Subclass of GameVideo that adds no fields.
 */
using com.obrevel.xy.modules.game.dto;

namespace com.obrevel.xy.modules.demo.dto
{

    /**
	 * 玩家自己来回复角色
	 */

    public class DemoGameVideo : GameVideo
    {
	    public DemoGameVideo()
	    {
        }
    }
}
