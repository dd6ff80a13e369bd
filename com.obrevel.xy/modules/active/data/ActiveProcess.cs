/*
 * Declares ActiveProcess, which holds three public int fields and no logic.
 */
namespace com.obrevel.xy.modules.active.data
{
    public class ActiveProcess
    {
        public int id;
        public int needPoint;
        public int itemConfigId;
    }
}
