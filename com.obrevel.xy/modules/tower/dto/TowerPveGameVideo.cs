/*
 * Tower PVE video that inherits the npcMonster lookup from PveGameVideo and adds nothing.
 */
using com.obrevel.xy.modules.scene.model;

namespace com.obrevel.xy.modules.tower.dto
{
    public class TowerPveGameVideo: PveGameVideo
    {

    }
}
