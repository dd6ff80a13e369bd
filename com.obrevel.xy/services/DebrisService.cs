/*
 * Builds /debris requests for reading compose info, finding opponents, taking a fragment from an
 * opponent and composing an item.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class DebrisService
    {
        public DebrisService()
        {
        }

        /*
        获取合成信息(天资)
        */
        public static GeneralRequest getComposeInfo()
        {
            var r = new GeneralRequest();
            r.action = "/debris/getComposeInfo";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        搜索战斗对手
        */
        public static GeneralRequest pvpPlayers()
        {
            var r = new GeneralRequest();
            // pvpPlayers takes no filter, so the request names only the action.
            r.action = "/debris/pvpPlayers";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        强夺碎片
        参数:
            1. strOpponentId - 对手玩家id
            2. composeItemId - 要合成的物品id
            3. debrisId - 要抢夺的碎片id
        */
        public static GeneralRequest pvpStart(
            string strOpponentId , 
            int composeItemId , 
            int debrisId 
        )
        {
            var r = new GeneralRequest();
            // pvpStart sends the opponent id string, then the compose item id, then the fragment
            // id. The last two are both ints and must stay in this order.
            r.action = "/debris/pvpStart";
            r.xparams = new List<object>() 
            {
                strOpponentId ,
                composeItemId ,
                debrisId ,
            };
            return r;
        }

        /*
        合成物品(天资)
        */
        public static GeneralRequest compose(
            int itemId 
        )
        {
            var r = new GeneralRequest();
            // compose sends a single item id.
            r.action = "/debris/compose";
            r.xparams = new List<object>() 
            {
                itemId ,
            };
            return r;
        }
    }
}
