/*
 * Subclass of PvpGameVideo for escort robbing battles that adds no fields.
 */
using com.obrevel.xy.modules.scene.model;

namespace com.obrevel.xy.modules.escort.dto
{

    public class EscortRobPvpGameVideo : PvpGameVideo
   {
	    public EscortRobPvpGameVideo()
	    {
        }
    }
}
