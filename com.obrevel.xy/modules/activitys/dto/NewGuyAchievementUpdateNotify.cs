/*
 * Announces an achievement's new state with just its id and state, and does not derive from
 * GeneralResponse. Reading achievement looks up the NewGuyAchievement row in DataCache by
 * achievementId.
 */
using com.obrevel.xy.modules.activitys.data;

namespace com.obrevel.xy.modules.activitys.dto
{

    public class NewGuyAchievementUpdateNotify
   {
	    public int achievementId;
	    public int state;
	    private NewGuyAchievement _achievement;

	    public NewGuyAchievementUpdateNotify()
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
                // Only a non-null result is kept, so a miss is retried each time the property is
                // read.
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
