/*
 * Data row with an openGrade and two int lists, debrisId and debrisRate.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.debris.data
{

    public class DebrisItem
    {
        public int id;
        public int openGrade;
        public List<int> debrisId;
        public List<int> debrisRate;

	    public DebrisItem()
	    {
        }
    }
}
