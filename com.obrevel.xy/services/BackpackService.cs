/*
 * Static factories for /backpack requests. Each method creates a new GeneralRequest, sets its
 * action path and lists the arguments in their declared order, because xparams is positional and
 * carries no names. Most actions address a slot by its backpack index. None of the values are
 * checked here.
 */
using System.Collections.Generic ;
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class BackpackService
    {
        public BackpackService()
        {
        }

        /*
        获取背包
        */
        public static GeneralRequest getBackpack()
        {
            var r = new GeneralRequest();
            r.action = "/backpack/getBackpack";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        丢弃
        参数:
            1. itemIndex - 背包索引
            2. amount - 丢弃个数
        */
        public static GeneralRequest drop(
            int itemIndex , 
            int amount 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/drop";
            // The index comes first, then the amount. Swapping the two int arguments would still
            // compile but would change their meaning.
            r.xparams = new List<object>() 
            {
                itemIndex ,
                amount ,
            };
            return r;
        }

        /*
        出售
        参数:
            1. itemIndex - 背包索引
            2. amount - 出售个数
        */
        public static GeneralRequest sold(
            int itemIndex , 
            int amount 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/sold";
            // sold uses the same index-then-amount layout as drop and differs only in the action
            // path.
            r.xparams = new List<object>() 
            {
                itemIndex ,
                amount ,
            };
            return r;
        }

        /*
        背包移动
        参数:
            1. itemIndex - 背包索引
            2. toIndex - 要移动到的格子
        */
        public static GeneralRequest move(
            int itemIndex , 
            int toIndex 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/move";
            // move sends the source slot followed by the destination slot, both as ints.
            r.xparams = new List<object>() 
            {
                itemIndex ,
                toIndex ,
            };
            return r;
        }

        /*
        物品拆分
        参数:
            1. itemIndex - 背包索引
            2. splitCount - 拆分数量
        */
        public static GeneralRequest split(
            int itemIndex , 
            int splitCount 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/split";
            // split sends the slot index and then the split count, in that order.
            r.xparams = new List<object>() 
            {
                itemIndex ,
                splitCount ,
            };
            return r;
        }

        /*
        整理背包
        */
        public static GeneralRequest sort()
        {
            var r = new GeneralRequest();
            r.action = "/backpack/sort";
            // sort and autoMaxBackpack take no arguments, so their lists are empty rather than
            // null.
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        扩展背包容量
        参数:
            1. size - 扩展个数
        */
        public static GeneralRequest expandCapability(
            int size 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/expandCapability";
            // expandCapability sends only the number of slots to expand by.
            r.xparams = new List<object>() 
            {
                size ,
            };
            return r;
        }

        /*
        使用物品
        参数:
            1. itemIndex - 物品在背包的索引
            2. count - 使用个数
        */
        public static GeneralRequest apply(
            int itemIndex , 
            int count 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/apply";
            // apply keeps the index-then-count order that the other slot actions share.
            r.xparams = new List<object>() 
            {
                itemIndex ,
                count ,
            };
            return r;
        }

        /*
        自动扩展术
        */
        public static GeneralRequest autoMaxBackpack()
        {
            var r = new GeneralRequest();
            r.action = "/backpack/autoMaxBackpack";
            r.xparams = new List<object>() 
            {
            };
            return r;
        }

        /*
        对木桩使用物品
        参数:
            1. itemIndex - 物品在背包的索引
            2. count - 使用个数
            3. petId - 木桩id
        */
        public static GeneralRequest applyToPet(
            int itemIndex , 
            int count , 
            string petId 
        )
        {
            var r = new GeneralRequest();
            r.action = "/backpack/applyToPet";
            // applyToPet appends the pet id as a string after the index and count. The list mixes
            // boxed ints and a string, and each element's type follows its parameter's type.
            r.xparams = new List<object>() 
            {
                itemIndex ,
                count ,
                petId ,
            };
            return r;
        }
    }
}
