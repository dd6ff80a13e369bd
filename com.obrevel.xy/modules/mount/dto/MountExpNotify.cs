/*
 * Mount notification that carries a single integer exp value.
 */
namespace com.obrevel.xy.modules.mount.dto
{

    public class MountExpNotify
    {

        public int exp;

        public MountExpNotify()
        {
        }
    }
}
