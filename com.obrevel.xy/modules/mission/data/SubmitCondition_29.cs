/*
 * Submit condition that holds a level and a pet count, both zero by default.
 */
namespace com.obrevel.xy.modules.mission.data
{
    public class SubmitCondition_29 : SubmitCondition
    {

        public int level = 0;

        public int petCount = 0;

        public SubmitCondition_29()
        {
        }
    }
}
