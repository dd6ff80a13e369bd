/*
 * Builds /example requests: ready with an empty list and start with a game id string. Unlike
 * DemoService.ready, ready here takes no lineup arguments.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class ExampleService
    {
        public ExampleService()
        {
        }

        /*
        准备开始战斗
         设置玩家阵
          设置敌人阵
          准备
        */
        public static GeneralRequest ready()
        {
            var r = new GeneralRequest();
            r.action = "/example/ready";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        开始战斗
        */
        public static GeneralRequest start(
            string gameId 
        )
        {
            var r = new GeneralRequest();
            // The game id is the only positional parameter.
            r.action = "/example/start";
            r.xparams = new List<object>() 
            {
                gameId ,
            };
            return r;
        }
    }
}
