/*
 * A player's state in one copyId: lastTimes, hasPassedBase, keepCopyId, challengeType and
 * buyVipChannengeTime.
 */
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.copy.dto
{

    public class PlayerCopyDto : GeneralResponse
   {
	    public int copyId;
	    public int lastTimes;
	    public bool hasPassedBase;
	    public int keepCopyId;
	    public int challengeType;
	    public int buyVipChannengeTime;

	    public PlayerCopyDto()
	    {
        }
    }
}
