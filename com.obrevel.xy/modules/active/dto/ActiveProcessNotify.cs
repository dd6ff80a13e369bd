/*
 * Declares ActiveProcessNotify, which pairs an ActiveProcess id with a received flag.
 */
namespace com.obrevel.xy.modules.active.dto
{
    public class ActiveProcessNotify
    {
        public int activeProcessId;
        public bool received;
    }
}
