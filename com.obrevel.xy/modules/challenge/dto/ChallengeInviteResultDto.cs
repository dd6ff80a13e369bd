/*
 * Result of a challenge invite. code goes with five constants numbered 1 to 5, for offline, in
 * battle, protected, refused and accepted. targetId and remainTime are sent with it.
 */
using System;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.challenge.dto
{

    public class ChallengeInviteResultDto : GeneralResponse
   {
	    public const int CODE_PLAYER_OFFLINE = 1;
	    public const int CODE_PLAYER_IN_BATTLE = 2;
	    public const int CODE_PLAYR_IN_PROTECTED = 3;
	    public const int CODE_PLAYER_INVITE_REFUSE = 4;
	    public const int CODE_INVITE_ACCEPT = 5;
	    public int remainTime;
	    public int code;
	    public String targetId;

	    public ChallengeInviteResultDto()
	    {
        }
    }
}
