/*
 * Static factories for the /checkIn requests, from reading the current sign-in state to claiming
 * rewards. Only accumulateReward takes an argument; the other four methods send empty lists.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class CheckInService
    {
        public CheckInService()
        {
        }

        /*
        查看我的签到
        */
        public static GeneralRequest myCheckIn()
        {
            var r = new GeneralRequest();
            r.action = "/checkIn/myCheckIn";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        领取签到奖励
        */
        public static GeneralRequest dailyReward()
        {
            // dailyReward and dailyShareReward use separate paths, so each claim needs its own
            // request.
            var r = new GeneralRequest();
            r.action = "/checkIn/dailyReward";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        领取分享签到奖励
        */
        public static GeneralRequest dailyShareReward()
        {
            var r = new GeneralRequest();
            r.action = "/checkIn/dailyShareReward";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        领取累计奖励
        参数:
            1. days - 领取的累计天数
        */
        public static GeneralRequest accumulateReward(
            int days 
        )
        {
            // days is sent as one int; for example, 7 gives xparams of [7].
            var r = new GeneralRequest();
            r.action = "/checkIn/accumulateReward";
            r.xparams = new List<object>() 
            {
                days ,
            };
            return r;
        }

        /*
        补签
        */
        public static GeneralRequest fill()
        {
            var r = new GeneralRequest();
            // fill sends no date or day index, only the action path.
            r.action = "/checkIn/fill";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }
    }
}
