/*
 * Data row that pairs an onlineTime value with an itemConfigId and a free-text memo.
 */
using System;


namespace com.obrevel.xy.modules.activitys.data
{
    public class OnlineBonusData
    {
        public int id;
        public int onlineTime;
        public int itemConfigId;
        public String memo;

	    public OnlineBonusData()
	    {
    }
    }
}
