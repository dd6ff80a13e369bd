/*
 * One challenge history record: time, opponent playerId and nickname, and the ItemDto bonus list.
 */
using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.player.dto;

namespace com.obrevel.xy.modules.challenge.dto
{

    public class ChallengeRecordDto
    {
        /// <summary>
        /// Values for type: Initiative 0, Passive 1.
        /// </summary>
        public const int ChallengeType_Initiative = 0;
        public const int ChallengeType_Passive = 1;
        /// <summary>
        /// Values for result: Draw 0, Win 1, Fail 2.
        /// </summary>
        public const int ChallengeResult_Draw = 0;
        public const int ChallengeResult_Win = 1;
        public const int ChallengeResult_Fail = 2;
        public long time;
        public int type;
        public int result;
        public String playerId;
        public String nickname;
        public List<ItemDto> bonusList;

	    public ChallengeRecordDto()
	    {
    }
    }
}
