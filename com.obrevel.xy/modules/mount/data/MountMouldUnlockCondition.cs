/*
 * Base unlock condition for a mount mould, holding only an id.
 */
using com.obrevel.xy.modules.player.data;

namespace com.obrevel.xy.modules.mount.data
{

    public class MountMouldUnlockCondition : LogicParamAdapter
    {

        public int id;

        public MountMouldUnlockCondition()
        {
        }
    }
}
