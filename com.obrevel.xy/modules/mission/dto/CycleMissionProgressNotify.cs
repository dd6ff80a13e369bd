/*
 * Carries a list of progress entries for cycle mission types, each a CycleMissionTypeNotify.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.mission.dto
{

    public class CycleMissionProgressNotify
    {

        public List<CycleMissionTypeNotify> cycleMissionType;

        public CycleMissionProgressNotify()
        {
        }
    }
}
