/*
 * Wrapper holding the list of PVE TollgateEvent entries for a Tollgate.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    public class TollgateEvents
    {
        public List<TollgateEvent> pveEvents;
    }
}
