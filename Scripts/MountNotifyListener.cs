/*
 * Passes the player id, ridden pet id and operation type from each mount notification to
 * PetRidingModel.SetPlayerRidingPet, with no local-player check here.
 */
using com.obrevel.xy.modules.mount.dto;
using System;
using UnityEngine;

/// <summary>
/// 通知:使用坐骑
/// </summary>
public class MountNotifyListener : BaseDtoListener
{
    public MountNotifyListener() { }

    protected override Type getDtoClass()
    {

        return typeof(MountNotify);
    }
    public override void process(object dto)
    {
        MountNotify notify = dto as MountNotify;

        PetRidingModel.Instance.SetPlayerRidingPet(notify.playerId, notify.ridingPetId,notify.opType);


    }
}
