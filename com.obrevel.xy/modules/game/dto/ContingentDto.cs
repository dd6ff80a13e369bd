/*
 * One side of a battle: player id, the first RoundSoldierDto and the bench list, style, nickname,
 * grade, gender, score and stairId. Reading stair loads the Stair row from DataCache by stairId
 * and caches it once it is found.
 */
using System.Collections.Generic;
using com.obrevel.xy.modules.cross.data;

namespace com.obrevel.xy.modules.game.dto
{

    public class ContingentDto
   {
	    public string playerId;
	    public RoundSoldierDto first;
	    public List<RoundSoldierDto> benchs;
	    public string style;
	    public string nickname;
	    public int grade;
	    public int gender;
	    public int score;
	    public int stairId;

	    private Stair _stair;

	    public ContingentDto()
	    {
        }

	    public Stair stair
	    {
		    get
		    {
			    if (_stair != null)
			    {
				    return _stair;
			    }
                // A null result is not cached; once a Stair is cached, a later change to stairId
                // does not replace it.
                _stair = DataCache.getDtoByCls<Stair>(stairId);
			    return _stair;
		    }
		    set
		    {
			    _stair = value;
		    }
	    }
}}
