/*
 * Definition row with putGold, rate and extraGold amounts and three int lists: daysID, days and
 * takeGold.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.cornucopia.data
{

    public class Cornucopia
    {
        public int id;
        public int putGold;
        public int rate;
        public int extraGold;
        public List<int> daysID;
        public List<int> days;
        public List<int> takeGold;

	    public Cornucopia()
	    {
        }
    }
}
