/*
 * Builds /command requests for battle actions. Every method except flee starts xparams with the
 * game id followed by the round number, so each request names one round of one game. flee sends
 * the game id alone. Several actions pack their choices into a single commands string, and that
 * string's format is not built here.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class CommandService
    {
        public CommandService()
        {
        }

        /*
        玩家角色自动行为
        */
        public static GeneralRequest ai(
            string gameId , 
            int round , 
            string id , 
            int aiId 
        )
        {
            var r = new GeneralRequest();
            // ai appends id and then aiId after the game and round, for four entries in all.
            r.action = "/command/ai";
            r.xparams = new List<object>() 
            {
                gameId ,
                round ,
                id ,
                aiId ,
            };
            return r;
        }

        /*
        设置替补
        */
        public static GeneralRequest replacePet(
            string gameId , 
            int round , 
            string commands 
        )
        {
            var r = new GeneralRequest();
            // replacePet and skillTarget share the same three-entry shape and differ only in their
            // paths.
            r.action = "/command/replacePet";
            r.xparams = new List<object>() 
            {
                gameId ,
                round ,
                commands ,
            };
            return r;
        }

        /*
        创建技能目标选择
        */
        public static GeneralRequest skillTarget(
            string gameId , 
            int round , 
            string commands 
        )
        {
            var r = new GeneralRequest();
            r.action = "/command/skillTarget";
            r.xparams = new List<object>() 
            {
                gameId ,
                round ,
                commands ,
            };
            return r;
        }

        /*
        抓宠
        */
        public static GeneralRequest catchPet(
            string gameId , 
            int round , 
            string id 
        )
        {
            var r = new GeneralRequest();
            // catchPet puts the target id string in third place.
            r.action = "/command/catchPet";
            r.xparams = new List<object>() 
            {
                gameId ,
                round ,
                id ,
            };
            return r;
        }

        /*
        使用物品
        */
        public static GeneralRequest applyItem(
            string gameId , 
            int round , 
            int itemIndex , 
            string commands 
        )
        {
            var r = new GeneralRequest();
            // applyItem places the backpack index as an int before the commands string.
            r.action = "/command/applyItem";
            r.xparams = new List<object>() 
            {
                gameId ,
                round ,
                itemIndex ,
                commands ,
            };
            return r;
        }

        /*
        逃跑
        */
        public static GeneralRequest flee(
            string gameId 
        )
        {
            var r = new GeneralRequest();
            // flee needs no round number, only the game id.
            r.action = "/command/flee";
            r.xparams = new List<object>() 
            {
                gameId ,
            };
            return r;
        }
    }
}
