/*
 * Target state listing the buff ids being removed.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{
    public class BufferRemoveState : GameVideoTargetState
    {
        public List<int> buffId;
        public BufferRemoveState()
	    {
    }
    }
}
