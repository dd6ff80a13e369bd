/*
 * Handles props whose parameters carry a buff id. Before use it checks the player's active buffs;
 * if the same buff is already on, it asks for confirmation instead of sending the use request at
 * once. Single and multiple use follow the same path, with the amount passed into the confirmation
 * callback. Parameter types other than the two buff kinds skip the check and send the request
 * directly. Replies go to onSuccess or onError, which read the item stored in _props.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.data.props;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.dto;


/// <summary>
/// 给人物加Buff的道具使用逻辑，如神之药水，怒气药水，经验加倍
/// </summary>
public class PlayerbuffPropLogic : IPropUseLogic {
    
    protected IPropUseLogic _baseLogic;
    
    private Props _props;

    public PlayerbuffPropLogic (IPropUseLogic baseLogic)
    {
        _baseLogic = baseLogic;
    }

    public void usePropByPos (PackItemDto packItem)
    {
        _props = packItem.item as Props;
        bool IsHasBuff = false;
        if (_props.propsParam is PropsParam_22) {
            PropsParam_22 p = _props.propsParam as PropsParam_22;
            // Returns true whenever a confirm window was opened, so the direct request below is
            // skipped; the request is then sent only if the player confirms.
            IsHasBuff = JudgeHasTheBuff (p, packItem, 1);   
        } else if (_props.propsParam is PropsParam_33) {
            PropsParam_33 p1 = _props.propsParam as PropsParam_33;
            IsHasBuff = JudgeHasTheBuff (p1, packItem, 1);     
        }
        if (!IsHasBuff) {
            ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, 1), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
        }
    }
    
    /// <summary>
    /// Opens one confirm window for each active buff with the same id, so duplicate ids in the buff
    /// list open several windows. The two overloads differ only in the parameter type.
    /// </summary>
    bool  JudgeHasTheBuff (PropsParam_22 props_22, PackItemDto packItem ,int useNum)
    {
        List<PlayerBuffNotify> buffList = PlayerModel.Instance.GetPlayer ().buffs;
        bool isReplace = false; //是否替换
        for (int i = 0; i < buffList.Count; i++) {
            if (props_22.buffId == buffList [i].buffId) {
                isReplace = true;
                WindowManager.openConfirmWindowUserDefault (I18nMessagesManager.gettext("当前已拥有一个相同的状态,使用该道具后会替换原有的状态"), I18nMessagesManager.gettext("确定"), () => {
                    // The lambda captures packItem and useNum, so a later confirm uses this call's
                    // item and amount. The reply still reads _props as it stands at that time.
                    ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
                }, I18nMessagesManager.gettext("取消"), null);
            }
        }
        return isReplace;
    }
    
    bool  JudgeHasTheBuff (PropsParam_33 props_33, PackItemDto packItem ,int useNum)
    {
        List<PlayerBuffNotify> buffList = PlayerModel.Instance.GetPlayer ().buffs;
        bool isReplace = false; //是否替换
        for (int i = 0; i < buffList.Count; i++) {
            if (props_33.buffId == buffList [i].buffId) {
                isReplace = true;
                WindowManager.openConfirmWindowUserDefault (I18nMessagesManager.gettext("当前已拥有一个相同的状态,使用该道具后会替换原有的状态"), I18nMessagesManager.gettext("确定"), () => {
                    ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
                }, I18nMessagesManager.gettext("取消"), null);
            }
        }
        return isReplace;
    }


    private void onSuccess (GeneralResponse response)
    {
        // Shows the apply tip only when one is set.
        if (_props != null && !string.IsNullOrEmpty (_props.applyTip))
            TipManager.AddGreenTip (_props.applyTip);
    }
    
    private void onError (ErrorResponse errorResponse)
    {
        TipManager.AddRedTip (errorResponse.message);
    }

    public void multiUseProByPos (PackItemDto packItem, int useNum)
    {
        // Same as usePropByPos with useNum in place of 1; a confirmation also applies the whole
        // amount.
        _props = packItem.item as Props;
        bool IsHasBuff = false;
        if (_props.propsParam is PropsParam_22) {
            PropsParam_22 p = _props.propsParam as PropsParam_22;
            IsHasBuff = JudgeHasTheBuff (p, packItem, useNum);   
        } else if (_props.propsParam is PropsParam_33) {
            PropsParam_33 p1 = _props.propsParam as PropsParam_33;
            IsHasBuff = JudgeHasTheBuff (p1, packItem, useNum);     
        }
        if (!IsHasBuff) {
            ServiceRequestAction.requestServer (BackpackService.apply (packItem.index, useNum), I18nMessagesManager.gettext("使用道具"), onSuccess, onError);
        }

    }
}
