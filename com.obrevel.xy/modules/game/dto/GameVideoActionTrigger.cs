/*
 * Trigger source that holds only a string id.
 */
using System;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 动作触发源
	 * 招式，装备，角色，buffer，系统等都可以触发动作
	 * 核心只包含触发源的id，具体含义由相应游戏模块来解释
	 */

    public class GameVideoActionTrigger
   {
	    public String id;
	    public GameVideoActionTrigger()
	    {
        }
    }
}
