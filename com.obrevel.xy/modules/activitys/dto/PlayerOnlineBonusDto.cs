/*
 * Tells the client which OnlineBonusData row is current and gives its remainTime. The row itself
 * is loaded from DataCache by onlineBonusDataId the first time onlineBonusData is read.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.activitys.data;


namespace com.obrevel.xy.modules.activitys.dto
{

    public class PlayerOnlineBonusDto : GeneralResponse
   {
	    public int onlineBonusDataId;
	    public int remainTime;
	    private OnlineBonusData _onlineBonusData;

	    public PlayerOnlineBonusDto()
	    {
        }

	    public OnlineBonusData onlineBonusData
	    {
		    get
		    {
			    if (_onlineBonusData != null)
			    {
				    return _onlineBonusData;
			    }
                // The row is cached only when non-null; a later change to onlineBonusDataId is
                // ignored once a row is cached.
                _onlineBonusData = DataCache.getDtoByCls<OnlineBonusData>(onlineBonusDataId);
			    return _onlineBonusData;
		    }
		    set
		    {
			    _onlineBonusData = value;
		    }
	    }
}}
