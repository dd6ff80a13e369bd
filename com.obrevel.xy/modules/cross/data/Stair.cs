/*
 * Data row for a stair with a name, minScore and minJoinCount.
 */
using System;

namespace com.obrevel.xy.modules.cross.data
{

    public class Stair
   {
	    public int id;
	    public String name;
	    public int minScore;
	    public int minJoinCount;

	    public Stair()
	    {
        }
    }
}
