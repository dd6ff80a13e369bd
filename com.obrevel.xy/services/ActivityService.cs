/*
 * Static factories for /activity requests; each returns a new GeneralRequest that holds the action
 * path and its arguments in order, without sending it.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class ActivityService
    {
        public ActivityService()
        {
        }

        /*
        登陆推送活动
        */
        public static GeneralRequest enter()
        {
            var r = new GeneralRequest();
            r.action = "/activity/enter";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        领取活动奖励
        */
        public static GeneralRequest reward(
            int activityId 
        )
        {
            var r = new GeneralRequest();
            r.action = "/activity/reward";
            // reward passes the activity id as its single positional parameter.
            r.xparams = new List<object>() 
            {
                activityId ,
            };
            return r;
        }
    }
}
