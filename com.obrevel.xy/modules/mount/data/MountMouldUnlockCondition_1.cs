/*
 * Unlock condition subclass that adds a minimum grade, zero by default.
 */
namespace com.obrevel.xy.modules.mount.data
{

    public class MountMouldUnlockCondition_1 : MountMouldUnlockCondition
    {

        public int minGrade = 0;

        public MountMouldUnlockCondition_1()
        {
        }
    }
}
