/*
 * Subclass of PvpGameVideo for challenge battles that declares no fields of its own.
 */
using com.obrevel.xy.modules.scene.model;

namespace com.obrevel.xy.modules.challenge.model
{

    public class ChallengeGameVideo : PvpGameVideo
   {
	    public ChallengeGameVideo()
	    {
        }
    }
}
