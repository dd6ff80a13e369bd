/*
 * Builds the /authcode/gain request. The code string is passed through unchanged as the only
 * positional parameter, with no trimming or null check here.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class AuthcodeService
    {
        public AuthcodeService()
        {
        }

        /*
        获取渠道奖励
        参数:
            1. strAuthcode - 激活码
        */
        public static GeneralRequest gain(
            string strAuthcode 
        )
        {
            var r = new GeneralRequest();
            r.action = "/authcode/gain";
            r.xparams = new List<object>() 
            {
                strAuthcode ,
            };
            return r;
        }
    }
}
