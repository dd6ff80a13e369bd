/*
 * Reward row with itemId and itemCount lists plus player exp, pet exp and silver amounts.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.debris.data
{
    public class DebrisPvpReward
   {
	    public int id;
	    public List<int> itemId;
        public List<int> itemCount;
        public int playerExp;
	    public int petExp;
	    public int silver;

        public DebrisPvpReward()
	    {
        }
    }
}
