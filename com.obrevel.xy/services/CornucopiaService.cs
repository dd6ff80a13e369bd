/*
 * Builds /cornucopia requests for viewing, buying and claiming; in the buy and claim calls, the
 * int cornucopiaId picks the type.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class CornucopiaService
    {
        public CornucopiaService()
        {
        }

        /*
        我的聚宝盆
        */
        public static GeneralRequest meCornucopia()
        {
            var r = new GeneralRequest();
            r.action = "/cornucopia/meCornucopia";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        购买聚宝盆
        参数:
            1. cornucopiaId - 聚宝盆类型
        */
        public static GeneralRequest cornucopia(
            int cornucopiaId 
        )
        {
            var r = new GeneralRequest();
            // The buy action's path repeats its segment name: /cornucopia/cornucopia.
            r.action = "/cornucopia/cornucopia";
            r.xparams = new List<object>() 
            {
                cornucopiaId ,
            };
            return r;
        }

        /*
        领取聚宝盆奖励
        参数:
            1. cornucopiaId - 聚宝盆类型
            2. rewardDayIds - 领取聚宝盆的天数
        */
        public static GeneralRequest reward(
            int cornucopiaId , 
            int rewardDayIds 
        )
        {
            var r = new GeneralRequest();
            r.action = "/cornucopia/reward";
            // reward sends the type id first and rewardDayIds second, both ints; for example, type
            // 2 with rewardDayIds 3 gives xparams [2, 3].
            r.xparams = new List<object>() 
            {
                cornucopiaId ,
                rewardDayIds ,
            };
            return r;
        }
    }
}
