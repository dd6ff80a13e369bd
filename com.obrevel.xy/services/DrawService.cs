/*
 * Static factories for /draw requests; each one names the draw by its string id as the first
 * parameter.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class DrawService
    {
        public DrawService()
        {
        }

        /*
        查看奖励
        参数:
            1. id - 翻牌id
        */
        public static GeneralRequest receive(
            string id 
        )
        {
            var r = new GeneralRequest();
            // receive sends only the draw id.
            r.action = "/draw/receive";
            r.xparams = new List<object>() 
            {
                id ,
            };
            return r;
        }

        /*
        翻牌
        参数:
            1. id - 翻牌id
            2. position - 第几张牌
        */
        public static GeneralRequest drop(
            string id , 
            int position 
        )
        {
            var r = new GeneralRequest();
            // drop appends the card position as an int after the id.
            r.action = "/draw/drop";
            r.xparams = new List<object>() 
            {
                id ,
                position ,
            };
            return r;
        }

        /*
        刷新牌面
        参数:
            1. id - 翻牌id
        */
        public static GeneralRequest refresh(
            string id 
        )
        {
            var r = new GeneralRequest();
            // refresh sends the same single id as receive.
            r.action = "/draw/refresh";
            r.xparams = new List<object>() 
            {
                id ,
            };
            return r;
        }
    }
}
