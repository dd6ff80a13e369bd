/*
 * Pairs an ActiveEvent id with a count and a finish flag, and lazily resolves the ActiveEvent from
 * DataCache.
 */
using com.obrevel.xy.modules.active.data;
namespace com.obrevel.xy.modules.active.dto
{
    public class ActiveEventNotify
    {
        public int activeEventId;
        public int count;
        public bool finish;

        private ActiveEvent _activeEvent;
        public ActiveEvent activeEvent
        {
            get
            {
                // The lookup runs only while the cached field is null, so changing activeEventId
                // after a read keeps the old event.
                if (_activeEvent == null)
                {
                    _activeEvent = DataCache.getDtoByCls<ActiveEvent>(activeEventId);
                }
                return _activeEvent;
            }
            set
            {
                _activeEvent = value;
            }
        }
        
    }
}
