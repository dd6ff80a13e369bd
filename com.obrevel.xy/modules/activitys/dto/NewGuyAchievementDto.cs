/*
 * Describes one achievement for a player: its id, its state and one DTO per condition. Reading
 * achievement loads the NewGuyAchievement definition from DataCache by achievementId and caches it
 * once it is found.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.activitys.data;

namespace com.obrevel.xy.modules.activitys.dto
{
    public class NewGuyAchievementDto : GeneralResponse
	{
	    public const int NewGuyAchievementStateEnum_NORMAL = 0;
	    public const int NewGuyAchievementStateEnum_FINISH = 1;
	    public const int NewGuyAchievementStateEnum_REWARDED = 2;
	    public int achievementId;
	    /// <summary>
	    /// Goes with the three constants above: NORMAL 0, FINISH 1 and REWARDED 2.
	    /// </summary>
	    public int state;
	    public List<NewGuyAchievementConditionDto> conditions;

	    private NewGuyAchievement _achievement;

	    public NewGuyAchievementDto()
	    {
        }

	    public NewGuyAchievement achievement
	    {
		    get
		    {
			    if (_achievement != null)
			    {
				    return _achievement;
			    }
                // A null lookup is not kept and is retried on the next read; assigning achievement
                // directly skips the lookup.
                _achievement = DataCache.getDtoByCls<NewGuyAchievement>(achievementId);
			    return _achievement;
		    }
		    set
		    {
			    _achievement = value;
		    }
	    }
	}
}
