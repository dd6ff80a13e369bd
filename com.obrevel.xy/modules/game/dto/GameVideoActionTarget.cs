/*
 * One target of an action step: a string id and a list of NumberEffectDto values for it.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.buff.dto;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 动作迭代目标
	 * 例如A向B发出攻击动作，B就是一次动作迭代计算的目标
	 */

    public class GameVideoActionTarget
   {
	    public string id;

        public List<NumberEffectDto> numberEffectDtos;
        public GameVideoActionTarget()
	    {
	    }
	}
}
