/*
 * Reduced per-copy state without keepCopyId or challengeType; PlayerCopyListDto holds a list of
 * these.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.copy.dto
{

    public class PlayerSimpleCopyDto : GeneralResponse
   {
	    public int copyId;
	    public int lastTimes;
	    public bool hasPassedBase;
	    public int buyVipChannengeTime;

	    public PlayerSimpleCopyDto()
	    {
        }
    }
}
