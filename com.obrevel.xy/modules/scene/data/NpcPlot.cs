namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 剧情Npc
    /// </summary>
    public class NpcPlot : Npc
    {
    }
}
