namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 摆件NPC
    /// </summary>
    public class NpcOrnament : Npc
    {
    }
}
