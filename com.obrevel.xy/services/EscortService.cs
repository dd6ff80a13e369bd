/*
 * Static factories for the /escort requests, from reading the escort panel to starting, finishing,
 * abandoning and robbing. Only startEscort and rob take arguments; the other methods send empty
 * parameter lists.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class EscortService
    {
        public EscortService()
        {
        }

        /*
        获取押送面板
        */
        public static GeneralRequest getEscortDto()
        {
            var r = new GeneralRequest();
            // getEscortDto carries no arguments, only its action path.
            r.action = "/escort/getEscortDto";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        刷新誓约道具
        */
        public static GeneralRequest refershTools()
        {
            var r = new GeneralRequest();
            // The path repeats the method's spelling, /escort/refershTools, as a string literal,
            // so renaming the method does not change the path.
            r.action = "/escort/refershTools";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        开始押送(送货)
        参数:
            1. isSecure - 是否使用了【誓约】加成
        */
        public static GeneralRequest startEscort(
            bool isSecure 
        )
        {
            var r = new GeneralRequest();
            r.action = "/escort/startEscort";
            // isSecure is the single argument, boxed as a bool in xparams.
            r.xparams = new List<object>() 
            {
                isSecure ,
            };
            return r;
        }

        /*
        送货完成、停止押送
        */
        public static GeneralRequest stopEscort()
        {
            var r = new GeneralRequest();
            // stopEscort and abandonEscort both send empty lists and are told apart only by their
            // paths.
            r.action = "/escort/stopEscort";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        放弃押送
        */
        public static GeneralRequest abandonEscort()
        {
            var r = new GeneralRequest();
            r.action = "/escort/abandonEscort";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        打劫
        参数:
            1. strBeRobPlayerId - 被打劫的玩家id
        */
        public static GeneralRequest rob(
            string strBeRobPlayerId 
        )
        {
            var r = new GeneralRequest();
            // rob sends the target player id string alone.
            r.action = "/escort/rob";
            r.xparams = new List<object>() 
            {
                strBeRobPlayerId ,
            };
            return r;
        }
    }
}
