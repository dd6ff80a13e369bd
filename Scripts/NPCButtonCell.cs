using UnityEngine;
using com.obrevel.xy.modules.scene.data;

/// <summary>
/// One NPC in the scene's NPC list. A click closes the map window and walks the hero to the NPC.
/// </summary>
public class NPCButtonCell : MonoBehaviour
{
    public UILabel nameLabel;

    private Npc _npc;

    public void setData(Npc npc)
    {
        _npc = npc;
        nameLabel.text = npc.name;
    }

    void OnClick()
    {
        if (_npc == null)
        {
            return;
        }
        ProxyMapAndScenesModule.Close();
        MissionGuidePathFinder.Instance.FindNpc(_npc, true);
    }
}
