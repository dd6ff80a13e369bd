/*
 * Target state that records a buff at a given round and orderNo. Reading buff loads the Buffer
 * definition from DataCache by buffId and keeps it once it is found.
 */
using com.obrevel.xy.modules.buff.data;
using com.obrevel.xy.modules.game.dto;

namespace com.obrevel.xy.modules.buff.dto
{

    public class RoundBuffState : GameVideoTargetState
   {
	    public int round;
	    public int orderNo;
	    public int buffId;
	    public int effect;

	    private Buffer _buff;

	    public RoundBuffState()
	    {
        }

	    public Buffer buff
	    {
		    get
		    {
			    if (_buff != null)
			    {
				    return _buff;
			    }
                // A null result is not stored, so the lookup runs again on the next read.
                _buff = DataCache.getDtoByCls<Buffer>(buffId);
			    return _buff;
		    }
		    set
		    {
			    _buff = value;
		    }
	    }
}}
