/*
 * Removes expired goods by passing each id in a PlayerGoodsExpiredNotify to
 * PlayerGoodsModel.RemoveGoodsDto, in list order.
 */
using System;
using com.obrevel.xy.modules.goods.dto;

public class PlayerGoodsExpiredNotifyListener : BaseDtoListener {
    public PlayerGoodsExpiredNotifyListener() {
    }

    protected override Type getDtoClass () {
        return typeof(PlayerGoodsExpiredNotify);
    }

    public override void process (object dto) {

        PlayerGoodsExpiredNotify notify = dto as PlayerGoodsExpiredNotify;

        // An empty ids list removes nothing.
        foreach (string id in notify.ids) {
            PlayerGoodsModel.Instance.RemoveGoodsDto(id);
        }
    }

}
