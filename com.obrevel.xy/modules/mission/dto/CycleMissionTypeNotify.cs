/*
 * One cycle mission type's id together with its progress count and submit count.
 */
namespace com.obrevel.xy.modules.mission.dto
{

    public class CycleMissionTypeNotify
    {

        public int cycleMissionTypeId;

        public int progressCount;

        public int submitCount;

        public CycleMissionTypeNotify()
        {
        }
    }
}
