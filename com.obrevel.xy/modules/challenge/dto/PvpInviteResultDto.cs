/*
 * Result of a PvP invite. code goes with ACCEPT 1 and REFUSE 2, and targetId and remainTime are
 * sent with it.
 */
using System;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.challenge.dto
{

    public class PvpInviteResultDto : GeneralResponse
    {
	    public const int CODE_ACCEPT = 1;
	    public const int CODE_REFUSE = 2;
	    public int remainTime;
	    public int code;
	    public String targetId;

	    public PvpInviteResultDto()
	    {
        }
    }
}
