/*
 * General state action with a trigger, a skillId and a list of original target ids. Reading skill
 * looks up the Skill row in DataCache by skillId.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.game.dto
{
    /**
	 * 战报中通用性动作
	 * 指招式，技能，其它特殊性质动作都应该重新声明。
	 */

    public class GameVideoGeneralAction : GameVideoStateAction
   {
	    public GameVideoActionTrigger trigger;

	    public int skillId;
        public List<string> originalTargetIdSet;

	    private Skill _skill;

	    public GameVideoGeneralAction()
	    {
        }

	    public Skill skill
	    {
		    get
		    {
			    if (_skill != null)
			    {
				    return _skill;
			    }
                // A null result is not stored, so a missing skill is looked up again on each read;
                // assigning skill directly skips the lookup.
                _skill = DataCache.getDtoByCls<Skill>(skillId);
			    return _skill;
		    }
		    set
		    {
			    _skill = value;
		    }
	    }
}}
