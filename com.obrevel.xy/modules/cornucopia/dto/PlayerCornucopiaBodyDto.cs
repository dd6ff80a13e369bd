/*
 * One cornucopia entry for a player: its id, activityDay, and lists of finished and rewarded
 * values.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.cornucopia.dto
{

    public class PlayerCornucopiaBodyDto : GeneralResponse
   {
	    public int id;
	    public int activityDay;
	    public List<int> finishs;
	    public List<int> rewards;

	    public PlayerCornucopiaBodyDto()
	    {
        }
    }
}
