/*
 * Reports one achievement condition by id with its state. Reading condition looks up the
 * NewGuyAchievementCondition row in DataCache by conditionId.
 */
using com.obrevel.xy.modules.activitys.data;
using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.activitys.dto
{
    public class NewGuyAchievementConditionDto : GeneralResponse
   {
	    public const int NewGuyAchievementConditionStateEnum_NORMAL = 0;
	    public const int NewGuyAchievementConditionStateEnum_FINISH = 1;
	    public int conditionId;
	    /// <summary>
	    /// Goes with the constants above: NORMAL is 0 and FINISH is 1.
	    /// </summary>
	    public int state;

	    private NewGuyAchievementCondition _condition;

	    public NewGuyAchievementConditionDto()
	    {
        }

	    public NewGuyAchievementCondition condition
	    {
		    get
		    {
			    if (_condition != null)
			    {
				    return _condition;
			    }
                // A null result is not stored, so the next read asks DataCache again; changing
                // conditionId after a row is cached does not refresh it.
                _condition = DataCache.getDtoByCls<NewGuyAchievementCondition>(conditionId);
			    return _condition;
		    }
		    set
		    {
			    _condition = value;
		    }
	    }
   }
}
