/*
 * Default prop-use logic for any prop whose logic id has no dedicated handler; it branches on item
 * type and then on logic id. Type 0 items do nothing. Type 5 items send a dress-on request, whose
 * reply DressSuccess handles using the item kept in _tempPackItemDto. All other items send a
 * backpack use request for one item or for useNum. Props with logic id 34 or 35 are refused while
 * the premium view reports its premium state, and logic id 34 is also refused while the escort
 * mark is set.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;

/// <summary>
/// 默认道具使用 具体逻辑
/// </summary>
public class PackItemUserLogicDef : IPropUseLogic {

    protected IPropUseLogic _baseLogic;
    
    /// <summary>
    /// Set on each prop use and read by onSuccess for the apply tip. It is null when the item is
    /// not a Props, and every check below allows for that.
    /// </summary>
    private Props _props;
    
    //时装的才用
    private PackItemDto _tempPackItemDto;
    
    public PackItemUserLogicDef (IPropUseLogic baseLogic)
    {
        _baseLogic = baseLogic;
    }

    public void usePropByPos (PackItemDto packItem)
    {

        if (packItem.item.itemType == 0) { //如果是务镖证
        } else if (packItem.item.itemType == 5) {
            // 如果是时装，请求换上时装
            _tempPackItemDto = null;
            _tempPackItemDto = packItem;
            // The slot index is sent as a string; the reply goes to DressSuccess or DressFail.
            ServiceRequestAction.requestServer (DressService.dressOn (packItem.index.ToString ()), I18nMessagesManager.gettext("换装中"), DressSuccess, DressFail);
        } else {
            _props = packItem.item as Props;
            if(JudgeIsInPremiums())
            {
                return;
            }
            // Logic id 34 requests pass null as the success callback, so no apply tip is shown for
            // them, only error tips.
            if (_props != null && _props.logicId == 34) {
                if (!MissionGuidePathFinder.Instance.InEscortMark) {
                    ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, 1), I18nMessagesManager.gettext("使用道具"), null, onError);
                } else {
                    TipManager.AddRedTip (I18nMessagesManager.gettext("您现在正在运镖，无法使用遁术"));
                }

            } else if (_props != null && _props.logicId == 32) {
                // Turns off the new pet card guide before the request is sent, whatever the
                // request's outcome.
                GuideManager.Instance.ActiveGuideNewPetCard (false);
                ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            } else {
                ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            }
        }

    }

    private void DressSuccess (GeneralResponse e)
    {
        if (_tempPackItemDto != null) {
            DressDto dressDto = new DressDto ();
            // The item must be a DressProp here, since its dress part is read directly. The built
            // DressDto goes to the player model, and then the player's dress is reset.
            dressDto.dressProp = _tempPackItemDto.item as DressProp;
            dressDto.dressPropId = _tempPackItemDto.itemId;
            dressDto.uniqueId = _tempPackItemDto.uniqueId;
            dressDto.part = (_tempPackItemDto.item as DressProp).dress.part;
            dressDto.expireAt = _tempPackItemDto.expireAt;
            PlayerModel.Instance.UpdatePlayerDressDtoWhenDressOn (dressDto);
            PlayerModel.Instance.ResetPlayerDress ();
            TipManager.AddGreenTip (I18nMessagesManager.gettext("恭喜你，换上了新时装[") + AppUtils.GetColorByItemQualityToString (_tempPackItemDto.item.quality) + "]" + _tempPackItemDto.item.name);
            ProxyMainModule.Close ();
        }
    }

    private void DressFail (ErrorResponse e)
    {
        TipManager.AddRedTip (e.message);
    }
    
    private void onSuccess (GeneralResponse response)
    {
        if (_props != null && !string.IsNullOrEmpty (_props.applyTip))
            TipManager.AddGreenTip (_props.applyTip);
    }
    
    private void onError (ErrorResponse errorResponse)
    {
        TipManager.AddRedTip (errorResponse.message);
    }

    public void multiUseProByPos (PackItemDto packItem, int useNum)
    {
        if (packItem.item.itemType == 0) { //如果是务镖证
        } else if (packItem.item.itemType == 5) {
            // 如果是时装，请求换上时装
            TipManager.AddRedTip (I18nMessagesManager.gettext("时装不能叠加使用"));
        } else {
            _props = packItem.item as Props;
            if(JudgeIsInPremiums())
            {
                return;
            }
            if (_props != null && _props.logicId == 34) {
                if (!MissionGuidePathFinder.Instance.InEscortMark) {
                    ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), null, onError);
                } else {
                    TipManager.AddRedTip (I18nMessagesManager.gettext("您现在正在运镖，无法使用遁术"));
                }

            } else if (_props != null && _props.logicId == 32) {
                GuideManager.Instance.ActiveGuideNewPetCard (false);
                ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            } else {
                ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
            }
        }
    }
    
    /// <summary>
    /// Returns true, after showing a red tip, only when the premium state is on and the current
    /// prop has logic id 34 or 35. Callers must set _props first and must return at once on true.
    /// </summary>
    private bool JudgeIsInPremiums()
    {
        if (ProxyMainPremiusView.IsInPremiumState) 
        {
            if(_props != null && (_props.logicId == 34 || _props.logicId == 35))
            {
                TipManager.AddRedTip((I18nMessagesManager.gettext("此时不能使用此道具")));
                return true;
            }
        }
        return false;
    }
}
