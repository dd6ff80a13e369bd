/*
 * Subclass of PvpGameVideo for cross PvP battles that adds no fields.
 */
using com.obrevel.xy.modules.scene.model;

namespace com.obrevel.xy.modules.cross.dto
{

    public class CrossPvpGameVideo : PvpGameVideo
   {
	    public CrossPvpGameVideo()
	    {
        }
    }
}
