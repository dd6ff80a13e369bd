/*
 * Mount mould record: an id, a mould string, a type, a name, a valid time, a logic id and an
 * unlock condition.
 */
namespace com.obrevel.xy.modules.mount.data
{

    public class MountMould
    {

        /// <summary>
        /// Values for type; the default of 0 equals MouldType_GROW.
        /// </summary>
        public const int MouldType_GROW = 0;

        public const int MouldType_ACTIVITY = 1;

        public int id = 0;

        public string mould = null;

        public int type = 0;

        public string name = null;

        public int validTime = 0;

        public int logicId = 0;

        public MountMouldUnlockCondition mountMouldUnlockCondition;

        public MountMould()
        {
        }
    }
}
