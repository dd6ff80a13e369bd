/*
 * Configuration records for collectable NPCs. NpcCollection extends NpcVariable with a wait time,
 * a logic id and a logicParam field. That field is typed as the empty base NpcCollectionParam, so
 * any of the numbered subclasses can be stored in it. Only NpcCollectionParam_1 carries data: two
 * ids that its properties resolve through DataCache on first read and then keep in private fields.
 */
using cn.gecko.player.data;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 采集
    /// </summary>
    public class NpcCollection : NpcVariable
    {
        //任务逻辑类型-未知
        public const int NpcCollectionLogicType_Unkonwn = 0;
        //采集物品
        public const int NpcCollectionLogicType_Item = 1;
        //战斗
        public const int NpcCollectionLogicType_Battle = 2;
        /// <summary>
        /// Logic type code 3, the highest of the four codes, which run from 0 upward.
        /// </summary>
        public const int NpcCollectionLogicType_Npc = 3;

        /// <summary>
        /// 等待时间
        /// </summary>
        public int waitTime;
        /// <summary>
        /// 采集后效果
        /// </summary>
        public int logicId;
        /// <summary>
        /// 所需参数
        /// </summary>
        public NpcCollectionParam logicParam;

        /// <summary>
        /// 采集判定
        /// </summary>
        public string collectContent;

        public bool missionLimit;
    }

    public class NpcCollectionParam : LogicParamAdapter
    {
       
    }

    public class NpcCollectionParam_1 : NpcCollectionParam
    {
        public int itemId;
        public int fallItemId;
        private XYItem _item;
        private FallItem _fallItem;

        public XYItem item
        {
            get
            {
                // Only a non-null cached item returns early, so a lookup that finds nothing runs
                // again on every read.
                if (_item != null)
                {
                    return _item;
                }

                cn.gecko.player.data.GeneralItem dto = DataCache.getDtoByCls<cn.gecko.player.data.GeneralItem>(itemId);
                if (dto == null)
                {
                    _item = null;
                }
                else if ((object)dto is XYItem)
                {
                    _item = (object)dto as XYItem;
                }
                // A GeneralItem that is not an XYItem leaves _item null, so the getter returns
                // null for it and repeats the lookup next time.
                return _item;
            }
            // Assigning replaces the cached item; assigning null makes the next read look up
            // itemId again.
            set { _item = value; }
        }

        public FallItem fallItem
        {
            get
            {
                if (_fallItem != null)
                {
                    return _fallItem;
                }

                _fallItem = DataCache.getDtoByCls<FallItem>(fallItemId);
                return _fallItem;
            }
            set { _fallItem = value; }
        }

    }

    public class NpcCollectionParam_2 : NpcCollectionParam
    {
       
    }

    public class NpcCollectionParam_3 : NpcCollectionParam
    {
        
    }
}
