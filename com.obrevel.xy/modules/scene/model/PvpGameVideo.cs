/*
 * PVP game video type that adds nothing to GameVideo.
 */
using com.obrevel.xy.modules.game.dto;

namespace com.obrevel.xy.modules.scene.model
{
    public class PvpGameVideo:GameVideo
    {

    }
}
