/*
 * Target state that carries a list of int types.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.game.dto
{
    public class BufferAiTypeClearState : GameVideoTargetState
   {
	    public List<int> types;

	    public BufferAiTypeClearState()
	    {
        }
    }
}
