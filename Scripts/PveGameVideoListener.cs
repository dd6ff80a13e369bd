/*
 * Plays a PvE battle video as soon as it arrives, with no check of the UI mode. The message is
 * passed as a GameVideo, with both flags false and an empty string.
 */
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.modules.game.dto;
using cn.gecko.broadcast;
using UnityEngine;
using System;

class PveGameVideoListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(PveGameVideo);
    }

    public override void process(object dto)
    {        
        PveGameVideo pveGameVideo = dto as PveGameVideo;
        BattleManager.Instance.PlayBattle(dto as GameVideo,false,false, string.Empty);
    }
}
