/*
 * Static factories for the /cross requests: entering, signing up, cancelling and viewing the score
 * ranking. None of the four methods takes arguments, so each request differs only in its action
 * path.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class CrossService
    {
        public CrossService()
        {
        }

        /*
        进入跨服
        */
        public static GeneralRequest enter()
        {
            var r = new GeneralRequest();
            r.action = "/cross/enter";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        报名
        */
        public static GeneralRequest signup()
        {
            var r = new GeneralRequest();
            r.action = "/cross/signup";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        取消报名
        */
        public static GeneralRequest cancel()
        {
            var r = new GeneralRequest();
            // cancel, like signup, sends no id or other argument.
            r.action = "/cross/cancel";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        查看积分排行
        */
        public static GeneralRequest scoreRank()
        {
            var r = new GeneralRequest();
            // scoreRank has no paging or range parameter, so its list stays empty.
            r.action = "/cross/scoreRank";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }
    }
}
