/*
 * Response holding the cross score ranking as a list of CrossPlayerScoreRankDto rows.
 */
using cn.gecko.broadcast;
using System.Collections.Generic;

namespace com.obrevel.xy.modules.cross.dto
{

    public class CrossPlayerScoreRankList : GeneralResponse
    {
        public List<CrossPlayerScoreRankDto> rankList;
        public CrossPlayerScoreRankList()
	    {
        }
    }
}
