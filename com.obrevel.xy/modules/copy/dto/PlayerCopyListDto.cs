/*
 * Lists a player's copies as PlayerSimpleCopyDto entries together with a single keepCopyId.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.copy.dto
{

    public class PlayerCopyListDto : GeneralResponse
    {
	    /**
	     * 历史主线副本copyId
	     */
        public int keepCopyId;
        public List<PlayerSimpleCopyDto> copys;

	    public PlayerCopyListDto()
	    {
        }
    }
}
