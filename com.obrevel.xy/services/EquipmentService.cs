/*
 * An empty class: it has only a constructor and no request factories.
 */
using cn.gecko.broadcast ;

namespace com.obrevel.xy.services
{
    public class EquipmentService
    {
        public EquipmentService()
        {
        }
    }
}
