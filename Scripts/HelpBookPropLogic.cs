/*
 * Handles a prop whose parameters name a scene and a point. With scene id 0 the use request goes
 * straight to the server. In the current scene the hero must stand within the given radius of the
 * point. In any other scene only a tip naming that scene is shown. The server reply comes back
 * through onSuccess or onError, which read the item stored in _props by the last use call.
 */
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.services;

/// <summary>
/// 小地图查看道具
/// </summary>
public class HelpBookPropLogic : IPropUseLogic {
    
    protected IPropUseLogic _baseLogic;
    
    /// <summary>
    /// Set by each use call and read later by onSuccess. If a second use happens before the first
    /// reply arrives, both replies read the second item.
    /// </summary>
    private Props _props;

    public HelpBookPropLogic (IPropUseLogic baseLogic)
    {
        _baseLogic = baseLogic;
    }

    public void usePropByPos (PackItemDto packItem)
    {
        _props = packItem.item as Props;
        var p = _props.propsParam as PropsParam_35;
        if (p.sceneId == 0) {
            ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
        } else if (p.sceneId == WorldManager.Instance.getWorldModel ().GetSceneDto ().id) {
            // Uses the hero's own height, so the distance ignores vertical difference, and p.y
            // feeds the z axis. Example: p at x 10, y 20 and the hero at (13, 5, 24) give an
            // offset of (-3, 0, -4) and a distance of 5. A radius of 4 shows the tip; a radius of
            // 5 sends the request.
            UnityEngine.Vector3 pos = new UnityEngine.Vector3 (p.x, WorldManager.Instance.GetHeroView ().transform.position.y, p.y);

            float distance = (pos - WorldManager.Instance.GetHeroView ().transform.position).magnitude;
            
            if (distance > p.radius) {
                TipManager.AddGreenTip (string.Format (I18nMessagesManager.gettext("此道具需要在位置x:{0} y:{1}才能使用"), p.x, p.y));
            } else {
                ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            }
        } else {
            SceneMap map = DataCache.getDtoByCls<SceneMap> (p.sceneId);
            // If the scene id is not in the cache, no tip is shown and nothing else happens.
            if (map != null)
                TipManager.AddGreenTip (string.Format (I18nMessagesManager.gettext("此道具需要在 {0} 才能使用"), map.name));
        }
    }
    
    private void onSuccess (GeneralResponse response)
    {
        // Marks the prop's plot as finished before showing the apply tip; one plot id also swaps
        // the main module for the journal.
        var p = _props.propsParam as PropsParam_35;
        SceneStoryManager.Instance.AddFinishPlot (p.plotId);
        TipManager.AddGreenTip (_props.applyTip);

        //查看地图-草帽村
        if (p.plotId == 1101063) {
            ProxyMainModule.Close ();
            ProxyJournalModule.Open ();
        }
    }
    
    private void onError (ErrorResponse errorResponse)
    {
        TipManager.AddRedTip (errorResponse.message);
    }

    /// <summary>
    /// Sends the use request for useNum items with no scene or position check.
    /// </summary>
    public void multiUseProByPos (PackItemDto packItem, int useNum)
    {
        _props = packItem.item as Props;
        ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
    }
}
