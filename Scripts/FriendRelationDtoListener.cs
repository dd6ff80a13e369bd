/*
 * Is registered for FriendRelationDto messages; process only casts the incoming object to that
 * type, then makes no further call and changes no state.
 */
using com.obrevel.xy.modules.friend.dto;
using System;
using UnityEngine;
/// <summary>
/// 通知:玩家关系
/// </summary>
public class FriendRelationDtoListener : BaseDtoListener
{
    public FriendRelationDtoListener() { }

    protected override Type getDtoClass()
    {

        return typeof(FriendRelationDto);
    }
    public override void process(object dto)
    {

        FriendRelationDto modeldto = dto as FriendRelationDto;

    }
}
