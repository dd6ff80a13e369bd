/*
 * Carries a buff id with a value and size; reading buff looks up the matching Buffer in DataCache
 * by buffId and keeps a non-null result for later reads.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.buff.data;

namespace com.obrevel.xy.modules.activitys.boss.dto
{

    public class BuffDto : GeneralResponse
   {
	    public int buffId;
	    public int buffValue;
	    public int size;

        private Buffer _buff;

        public BuffDto()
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
                _buff = DataCache.getDtoByCls<Buffer>(buffId);
			    return _buff;
		    }
		    set
		    {
			    _buff = value;
		    }
	    }
   }
}
