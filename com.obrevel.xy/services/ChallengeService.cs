/*
 * Static factories for the /challenge requests, covering entry and exit, list and rank refreshes,
 * invitations between players, and buying attempts. Each method returns a new GeneralRequest whose
 * action path matches the method name, with the arguments in xparams in their declared order.
 * Requests are neither sent nor validated here, and every argument is passed through as given.
 * Methods without parameters still get an empty list rather than null.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class ChallengeService
    {
        public ChallengeService()
        {
        }

        /*
        进入比武
        */
        public static GeneralRequest enter()
        {
            var r = new GeneralRequest();
            r.action = "/challenge/enter";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        退出比武
        */
        public static GeneralRequest quit()
        {
            // quit has no arguments, and nothing here requires enter to be called before it.
            var r = new GeneralRequest();
            r.action = "/challenge/quit";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        试炼
        参数:
            1. playerId - 对手信息
        */
        public static GeneralRequest start(
            string playerId 
        )
        {
            // start passes the opponent as a player id string, its only parameter.
            var r = new GeneralRequest();
            r.action = "/challenge/start";
            r.xparams = new List<object>() 
            {
                playerId ,
            };
            return r;
        }

        /*
        刷新霸主英雄榜
        */
        public static GeneralRequest refreshHeroRank()
        {
            // The three refresh methods and challengeList all send empty parameter lists and
            // differ only in their action paths.
            var r = new GeneralRequest();
            r.action = "/challenge/refreshHeroRank";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        刷新我的比武
        */
        public static GeneralRequest refreshMineChallenge()
        {
            var r = new GeneralRequest();
            r.action = "/challenge/refreshMineChallenge";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        刷新比武可挑战列表
        */
        public static GeneralRequest refreshChallengeList()
        {
            var r = new GeneralRequest();
            r.action = "/challenge/refreshChallengeList";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        获取可挑战列表
        */
        public static GeneralRequest challengeList()
        {
            var r = new GeneralRequest();
            r.action = "/challenge/challengeList";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        public static GeneralRequest speedup()
        {
            var r = new GeneralRequest();
            // speedup likewise sends an empty parameter list under its own path.
            r.action = "/challenge/speedup";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        发起邀战
        */
        public static GeneralRequest invite(
            string targetId 
        )
        {
            var r = new GeneralRequest();
            // invite sends the target player id string as the only entry.
            r.action = "/challenge/invite";
            r.xparams = new List<object>() 
            {
                targetId ,
            };
            return r;
        }

        /*
        邀战取消
        */
        public static GeneralRequest cancelInvite(
            string targetId 
        )
        {
            var r = new GeneralRequest();
            // cancelInvite takes the same single target id as invite, under a different path.
            r.action = "/challenge/cancelInvite";
            r.xparams = new List<object>() 
            {
                targetId ,
            };
            return r;
        }

        /*
        邀战回应
        */
        public static GeneralRequest echoInvite(
            string targetId , 
            bool accept 
        )
        {
            var r = new GeneralRequest();
            // echoInvite sends targetId first and the accept flag second, boxed as a bool.
            r.action = "/challenge/echoInvite";
            r.xparams = new List<object>() 
            {
                targetId ,
                accept ,
            };
            return r;
        }

        /*
        手动开始比武
        */
        public static GeneralRequest manualStart(
            string targetId 
        )
        {
            var r = new GeneralRequest();
            // manualStart takes the target id string alone, in the same shape as invite.
            r.action = "/challenge/manualStart";
            r.xparams = new List<object>() 
            {
                targetId ,
            };
            return r;
        }

        /*
        买次数
        */
        public static GeneralRequest bought()
        {
            var r = new GeneralRequest();
            // bought carries no quantity or other argument, only the action path.
            r.action = "/challenge/bought";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }
    }
}
