/*
 * Plain data row holding an achievement's id, name and an item config id.
 */
using System;

namespace com.obrevel.xy.modules.activitys.data
{

    public class NewGuyAchievement
    {
        public int id;
        public String name;
        public int itemConfigId;
        public NewGuyAchievement()
		{
		}
    }
}
