/*
 * Wraps a player's full list of achievement DTOs together with an expireAt value stored as a long.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.activitys.dto
{

    public class PlayerNewGuyAchievementDto : GeneralResponse
   {
	    public List<NewGuyAchievementDto> achievements;
	    public long expireAt;

	    public PlayerNewGuyAchievementDto()
	    {
        }
	}
}
