/*
 * Video action for a loot draw. It holds a type, the drawn ItemDto list, a refresh flag with its
 * fee, and a fallGroupId. Reading fallGroup looks up the FallGroup row in DataCache by that id and
 * caches it once it is found.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.game.dto
{
    public class DrawAction : GameVideoAction
   {
	    /**
	     * 未知
	     */
	    public const int DrawType_UNKNOW = 0;
	    /**
	     * 副本掉落
	     */
	    public const int DrawType_COPY = 1;
	    /**
	     * boss关卡掉落
	     */
	    public const int DrawType_BOSS = 2;
	    /**
	     * 乱的副本掉落
	     */
	    public const int DrawType_MAZE = 3;
	    /**
	     * 通天塔掉落
	     */
	    public const int DrawType_TOWER = 4;

        /// <summary>
        /// Holds one of the DrawType values 0 to 4 declared above.
        /// </summary>
        public int type;
	    public List<ItemDto> items;

	    /**
	     * 可刷新
	     */
	    public bool refreshable;
	    /**
	     * 刷新费用
	     */
	    public int refreshFee;

	    /// <summary>
	    /// Key for the fallGroup lookup below; set it before the first read of fallGroup.
	    /// </summary>
	    public int fallGroupId;
        private FallGroup _fallGroup;

	    public DrawAction()
	    {
        }

	    public FallGroup fallGroup
	    {
		    get
		    {
			    if (_fallGroup != null)
			    {
				    return _fallGroup;
			    }
                // Cached only when non-null; assigning fallGroup directly skips this lookup.
                _fallGroup = DataCache.getDtoByCls<FallGroup>(fallGroupId);
			    return _fallGroup;
		    }
		    set
		    {
			    _fallGroup = value;
		    }
	    }
}}
