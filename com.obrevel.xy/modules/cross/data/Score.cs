/*
 * Data row that maps an id to a list of item config ids.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.cross.data
{

    public class Score
   {
	    public int id;
	    public List<int> itemConfigId;

	    public Score()
	    {
        }
    }
}
