/*
 * Builds the single /announcement/enter request with an empty parameter list; the method is
 * static, so the empty constructor has nothing to set up.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class AnnouncementService
    {
        public AnnouncementService()
        {
        }

        /*
        登陆推送公告
        */
        public static GeneralRequest enter()
        {
            var r = new GeneralRequest();
            r.action = "/announcement/enter";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }
    }
}
