/*
 * Shows one cumulative check-in reward box: a day-count sprite, a received mark, and an effect
 * when the reward can be claimed. Clicks are forwarded to a callback. SetBoxData stores the reward
 * config, the player's check-in DTO and the callback, then evaluates the box's state.
 * JudgeHasAccmulate can be called again later with a newer DTO. hadEffectObj keeps the effect from
 * being set up twice, and DeSwpanEffect clears that flag so a later evaluation can show the effect
 * again.
 */
using System;
using UnityEngine;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using cn.gecko.player.data;
using cn.gecko.player.msg;
public class SignBoardBoxController : MonoBehaviour
{
    public delegate void CallBackSelectBox(SignBoardBoxController sign);
    private const String effectAddress = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_UI_IconEffects_002";
    public UISprite dayCountSprite;
    public UISprite receivedSprite;
    public CheckInAccumulate _accumulate;
    private PlayerCheckInDto _playerCheckInDto;
    public bool _hasAccmulate = false;
    public SignBoardBoxController.CallBackSelectBox _callBackSelectBox;
    private GameObject effectObj;
    public bool hadEffectObj = false;

    public void SetBoxData(CheckInAccumulate accumulate,PlayerCheckInDto playerCheckInDto, CallBackSelectBox callBackSelectBox)
    {
        // Null inputs leave every field unchanged. If dayCountSprite is missing, the method
        // returns after storing the data but before evaluating it.
        if (accumulate == null)
        {
            return;
        }

        if (playerCheckInDto == null)
        {
            return;
        }

        _accumulate = accumulate;
        _playerCheckInDto = playerCheckInDto;
        _callBackSelectBox = callBackSelectBox;

        if (dayCountSprite == null)
        {
            return;
        }

        // The sprite is named after the reward's id; for example, id 7 uses the sprite named "7".
        dayCountSprite.spriteName = accumulate.id.ToString();
        dayCountSprite.MakePixelPerfect();
        JudgeHasAccmulate(_playerCheckInDto);
    }

    public void JudgeHasAccmulate(PlayerCheckInDto playerCheckInDto)
    {
        if (playerCheckInDto == null)
        {
            return;
        }

        _playerCheckInDto = playerCheckInDto;
        // There are three states. An already received reward shows the mark and clears
        // _hasAccmulate. A reward not yet reached (accumulateCount below its id) hides the mark
        // and stops. Otherwise the reward is claimable and gets the effect.
        if (_playerCheckInDto.receiveAccumulateDays.IndexOf(_accumulate.id) != -1)//已领取
        {
            _hasAccmulate = false;
            SetRecivedSprite(true);
            return;
        }
        SetRecivedSprite(false);
        if (_playerCheckInDto.accumulateCount < _accumulate.id)  //不可以领取
        {
            return;
        }
        _hasAccmulate = true;
        if (hadEffectObj)
            return;
        hadEffectObj = true;
        // The effect prefab is loaded and attached only the first time; after that it is
        // reactivated.
        if (effectObj == null)
        {
            GameObject obj = ResourceLoader.Load(effectAddress, "prefab", false) as GameObject;
            if (obj == null)
            {
                GameDebuger.Log("can't find eff_UI_IconEffects_002");
                return;
            }
            effectObj = NGUITools.AddChild(gameObject, obj);
            LoadFinish();
        }
        else
            effectObj.SetActive(true);
    }

    public void SetRecivedSprite(bool b)
    {
        if (receivedSprite == null)
        {
            return;
        }
        receivedSprite.gameObject.SetActive(b);
    }


    void LoadFinish()
    {
        effectObj.SetActive(true);
        effectObj.transform.localScale = new Vector3(40, 40, 1);
        effectObj.transform.localPosition = Vector3.zero;
        effectObj.transform.localRotation = new Quaternion(0, 180, 0, 0);
    }

    void OnClick()
    {
        if (_callBackSelectBox != null)
        {
            _callBackSelectBox(this);
        }
    }

    void OnDestroy()
    {
        DeSwpanEffect();
    }

    /// <summary>
    /// Only hides the effect, keeping the object for reuse, and resets both flags.
    /// </summary>
    public void DeSwpanEffect()
    {
        if (effectObj != null)
            effectObj.SetActive(false);
        hadEffectObj = false;
        _hasAccmulate = false;
    }
}
