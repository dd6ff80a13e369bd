/*
 * Static factories for the /bossActivity requests. None of the four methods takes arguments, so
 * every request carries an empty xparams list and differs only in its action path.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class BossActivityService
    {
        public BossActivityService()
        {
        }

        /*
        是否有世界BOSS活动
        */
        public static GeneralRequest hasActivity()
        {
            var r = new GeneralRequest();
            r.action = "/bossActivity/hasActivity";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        退出进入(世界BOSS活动界面时)
        */
        public static GeneralRequest quit()
        {
            var r = new GeneralRequest();
            // The path here is /bossActivity/quit, which is separate from /challenge/quit, so the
            // owning class decides which quit action is named.
            r.action = "/bossActivity/quit";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        鼓舞
        */
        public static GeneralRequest inspire()
        {
            var r = new GeneralRequest();
            // Each call creates a fresh request object, so a request returned by inspire can be
            // changed or queued without affecting later calls.
            r.action = "/bossActivity/inspire";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        复活
        */
        public static GeneralRequest relive()
        {
            var r = new GeneralRequest();
            r.action = "/bossActivity/relive";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }
    }
}
