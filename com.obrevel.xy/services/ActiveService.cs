/*
 * Static factories that build GeneralRequest objects for the /active actions; each one sets the
 * action path and a positional parameter list, and nothing is sent here.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class ActiveService
    {
        public ActiveService()
        {
        }

        /*
        活动信息返回
        */
        public static GeneralRequest info()
        {
            var r = new GeneralRequest();
            r.action = "/active/info";
            // info supplies an empty parameter list rather than null.
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        领取活动奖励
        参数:
            1. activeProcessId - 活动进程Id
        */
        public static GeneralRequest receive(
            int activeProcessId 
        )
        {
            var r = new GeneralRequest();
            r.action = "/active/receive";
            // The process id is the only positional parameter, boxed as an int.
            r.xparams = new List<object>() 
            {
                activeProcessId ,
            };
            return r;
        }
    }
}
