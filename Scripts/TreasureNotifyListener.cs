/*
 * Checks that the message is a PlayerTreasureDto, logging an error and returning if it is not. It
 * then raises the static OnTreasureNotify event for its subscribers.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.treasure.dto;

public class TreasureNotifyListener: BaseDtoListener {
    public TreasureNotifyListener()
    {
    }

    public delegate void TreasureNotify(PlayerTreasureDto treasureDto_);

    /// <summary>
    /// This is a static event, so subscribers stay attached across listener instances until they
    /// remove themselves.
    /// </summary>
    public static event TreasureNotify OnTreasureNotify;

    protected override Type getDtoClass () 
    {
        return typeof (PlayerTreasureDto);
    }

    public override void process(object message)
    {
        if (!(message is PlayerTreasureDto))
        {
            Debug.LogError("message is not PlayerTreasureDto!");
            return;
        }

        PlayerTreasureDto treasureDto_ = message as PlayerTreasureDto;
       
        if(OnTreasureNotify != null)
            OnTreasureNotify(treasureDto_);
    }
}
