/*
 * Npc subtype for random NPCs that adds no fields to the base Npc record.
 */
namespace com.obrevel.xy.modules.scene.data
{
    public class NpcRandom : Npc
    {
        
    }
}
