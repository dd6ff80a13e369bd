/*
 * Data row for one condition that belongs to an achievement through achievementId. It carries a
 * logicId, a list of float logicParams and a version field, next to the VERSION_1 constant of 1.
 */
using System;
using System.Collections.Generic;


namespace com.obrevel.xy.modules.activitys.data
{

    public class NewGuyAchievementCondition
    {
        public const int VERSION_1 = 1;
        public int id;
        public int achievementId;
        public String memo;
        public int logicId;
        public List<float> logicParams;
        public int version;

        public NewGuyAchievementCondition()
        {
        }
    }
}
