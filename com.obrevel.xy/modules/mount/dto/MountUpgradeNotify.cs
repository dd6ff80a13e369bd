/*
 * Mount upgrade notification that carries the new grade and the old grade.
 */
namespace com.obrevel.xy.modules.mount.dto
{

    public class MountUpgradeNotify
    {

        public int grade;

        public int oldGrade;

        public MountUpgradeNotify()
        {
        }
    }
}
