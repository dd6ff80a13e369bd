/*
 * Wraps a list of SubmitCondition objects of any subclass; the list stays null until it is
 * assigned.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.mission.data
{

    public class SubmitConditions
    {

        public List<SubmitCondition> submitConditionArray;

        public SubmitConditions()
        {
        }
    }
}
