/*
 * Extends GeneralResponse with a point total plus lists of ActiveEventNotify and
 * ActiveProcessNotify entries.
 */
using System.Collections.Generic;

using cn.gecko.broadcast;

namespace com.obrevel.xy.modules.active.dto
{
    public class PlayerActiveDto : GeneralResponse
    {
        public int point;
        public List<ActiveEventNotify> activeEvents;
        public List<ActiveProcessNotify> activeProcesses;
    }
}
