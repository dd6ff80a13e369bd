/*
 * Subclass of PvpGameVideo named for invited PvP battles; it adds no fields.
 */
using com.obrevel.xy.modules.scene.model;

namespace com.obrevel.xy.modules.challenge.dto
{

    public class PvpInviteGameVideo : PvpGameVideo
   {
	    public PvpInviteGameVideo()
	    {
    }
    }
}
