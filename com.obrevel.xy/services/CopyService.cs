/*
 * Static factories for the /copy requests. Three methods take a copy id as an int, and challenge
 * adds a copy type; copys, quitCopySchedule and pauseCopy take no arguments.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class CopyService
    {
        public CopyService()
        {
        }

        /*
        查看副本列表
        */
        public static GeneralRequest copys()
        {
            var r = new GeneralRequest();
            // copys sends no arguments.
            r.action = "/copy/copys";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        开始扫荡或开始副本
        */
        public static GeneralRequest openCopy(
            int copyId 
        )
        {
            var r = new GeneralRequest();
            // openCopy sends only the copy id, so no argument here chooses between starting a run
            // and starting a sweep.
            r.action = "/copy/openCopy";
            r.xparams = new List<object>() 
            {
                copyId ,
            };
            return r;
        }

        /*
        挑战副本
        */
        public static GeneralRequest challenge(
            int copyId , 
            int copyType 
        )
        {
            var r = new GeneralRequest();
            // challenge sends the copy id first and the copy type second. Both are ints, so
            // swapping them would still compile.
            r.action = "/copy/challenge";
            r.xparams = new List<object>() 
            {
                copyId ,
                copyType ,
            };
            return r;
        }

        /*
        VIP购买
        */
        public static GeneralRequest vipBuy(
            int copyId 
        )
        {
            var r = new GeneralRequest();
            r.action = "/copy/vipBuy";
            r.xparams = new List<object>() 
            {
                copyId ,
            };
            return r;
        }

        /*
        终止扫荡
        */
        public static GeneralRequest quitCopySchedule()
        {
            var r = new GeneralRequest();
            // quitCopySchedule and pauseCopy carry no id, only their paths.
            r.action = "/copy/quitCopySchedule";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        暂停扫荡
        */
        public static GeneralRequest pauseCopy()
        {
            var r = new GeneralRequest();
            r.action = "/copy/pauseCopy";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }
    }
}
