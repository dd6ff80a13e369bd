/*
 * Builds the two /demo requests: ready, which sends both lineups as strings, and start, which
 * sends a game id.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class DemoService
    {
        public DemoService()
        {
        }

        /*
        准备
        参数:
            1. playerLineup - 玩家阵型
            2. enemyLineup - 敌人阵形
        */
        public static GeneralRequest ready(
            string playerLineup , 
            string enemyLineup 
        )
        {
            var r = new GeneralRequest();
            // The player lineup comes before the enemy lineup, and both strings are passed through
            // as given, with no format check here.
            r.action = "/demo/ready";
            r.xparams = new List<object>() 
            {
                playerLineup ,
                enemyLineup ,
            };
            return r;
        }

        /*
        开始战斗
        参数:
            1. gameId - 战局编号
        */
        public static GeneralRequest start(
            string gameId 
        )
        {
            var r = new GeneralRequest();
            // start takes only the game id string.
            r.action = "/demo/start";
            r.xparams = new List<object>() 
            {
                gameId ,
            };
            return r;
        }
    }
}
