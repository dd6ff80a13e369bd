/*
 * Builds /chat requests; the parameters go into xparams by position, with the int channel type
 * first in both methods.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class ChatService
    {
        public ChatService()
        {
        }

        /*
        说话
        */
        public static GeneralRequest talk(
            int channelType , 
            string toId , 
            string message 
        )
        {
            var r = new GeneralRequest();
            // talk sends the channel type, the recipient id and the message text in that order.
            // The text is passed through unchanged, with no length or null check.
            r.action = "/chat/talk";
            r.xparams = new List<object>() 
            {
                channelType ,
                toId ,
                message ,
            };
            return r;
        }

        /*
        显示信息
        参数:
            1. channelType - 频道
            2. showType - 显示类型
            3. showId - 显示Id
            4. toId
        */
        public static GeneralRequest channelShow(
            int channelType , 
            int showType , 
            string showId , 
            string toId 
        )
        {
            var r = new GeneralRequest();
            // channelShow adds a show type and a show id before the recipient id, which gives four
            // entries.
            r.action = "/chat/channelShow";
            r.xparams = new List<object>() 
            {
                channelType ,
                showType ,
                showId ,
                toId ,
            };
            return r;
        }
    }
}
