using System.Collections.Generic;

namespace com.obrevel.xy.modules.scene.data
{
    /// <summary>
    /// 普通NPC(NPC功能意思)
    /// </summary>
    public class NpcGeneral : Npc
    {
        //NPC功能
        public List<int> npcFunctionId;
    }
}
