/*
 * Uses a treasure-map item from the backpack. Any treasure map already in use blocks it, and for
 * Props items the current scene type is checked against the item's disabled scene types before a
 * BackpackService.apply request is sent. The single-use and multi-use paths differ only in the
 * quantity sent. The last item is kept in _props so the success callback can record a story plot
 * and show the item's apply tip.
 */
using UnityEngine;
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.props;

/// <summary>
/// 藏宝图道具
/// </summary>
public class TreasurePropLogic :IPropUseLogic
{
    protected IPropUseLogic _baseLogic;
    /// <summary>
    /// Holds the most recent item until the server replies; a second use before the reply
    /// overwrites it, so onSuccess reports on the newer item.
    /// </summary>
    private com.obrevel.xy.modules.player.data.Props _props;

    public TreasurePropLogic(IPropUseLogic baseLogic)
    {
        _baseLogic = baseLogic;
    }

    public void usePropByPos(PackItemDto packItem)
    {
        _props = packItem.item as com.obrevel.xy.modules.player.data.Props;
        if (_props != null)
        {
            // The in-use check comes before the scene check, so a blocked use never reaches the
            // scene lookup.
            if(CheckInUse(packItem.uniqueId))
            {
                return;
            }
            // Assumes every Props item handled here carries PropsParam_31; any other type yields
            // null from the as cast.
            PropsParam_31 param = _props.propsParam as PropsParam_31;
            // IndexOf returns -1 when the scene type is not in the disabled list, which is when
            // the request is allowed.
            if (param.disableSceneType.IndexOf(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType) == -1)
            {
                ServiceRequestAction.requestServer(com.obrevel.xy.services.BackpackService.apply(packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            }
            else
            {
                //提示
                TipManager.AddRedTip(AppUtils.toText(I18nMessagesManager.gettext("当前场景不能使用{}"), ((GeneralItem)_props).name));
            }
        }
        else
        {
            if (CheckInUse(packItem.uniqueId))
            {
                return;
            }
            // Items that are not Props skip the scene check, and onSuccess then returns early
            // because _props is null.
            ServiceRequestAction.requestServer(com.obrevel.xy.services.BackpackService.apply(packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
        }
    }

    private bool CheckInUse(string uniqueId_)
    {
        // Any map in use blocks the call; the tip only tells the same item apart from a different
        // one by comparing unique ids.
        if(TreasureManager.Instance.TreasureIsUsing())
        {
            string inUseItemId = TreasureManager.Instance.GetCurrentUsingTreasureItemUniqueId();
            if (uniqueId_ == inUseItemId)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("当前正在使用该藏宝图"));
            }
            else
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("当前正在使用另外一张藏宝图"));
            }
            return true;
        }

        return false;
    }

    private void onSuccess(GeneralResponse response)
    {
        if (_props == null)
        {
            return;
        }
        // A plot is recorded only when the item's params are PropsParam_35; the apply tip is shown
        // for every Props item.
        if (_props.propsParam is PropsParam_35)
        {
            PropsParam_35 param = _props.propsParam as PropsParam_35;
            SceneStoryManager.Instance.AddFinishPlot(param.plotId);
        }

        TipManager.AddGreenTip(_props.applyTip);
    }

    private void onError(ErrorResponse errorResponse)
    {
        TipManager.AddRedTip(errorResponse.message);
    }

    public void multiUseProByPos(PackItemDto packItem, int useNum)
    {
        // Same flow as usePropByPos, except useNum is sent as the quantity.
        _props = packItem.item as com.obrevel.xy.modules.player.data.Props;
        if (_props != null)
        {
            if (CheckInUse(packItem.uniqueId))
            {
                return;
            }
            PropsParam_31 param = _props.propsParam as PropsParam_31;
            if (param.disableSceneType.IndexOf(WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType) == -1)
            {
                ServiceRequestAction.requestServer(com.obrevel.xy.services.BackpackService.apply(packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            }
            else
            {
                //提示
                TipManager.AddRedTip(AppUtils.toText(I18nMessagesManager.gettext("当前场景不能使用{}"), ((GeneralItem)_props).name));
            }
        }
        else
        {
            if (CheckInUse(packItem.uniqueId))
            {
                return;
            }
            ServiceRequestAction.requestServer(com.obrevel.xy.services.BackpackService.apply(packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
        }
    }
}
