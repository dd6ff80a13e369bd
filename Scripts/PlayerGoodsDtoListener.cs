/*
 * Passes each PlayerGoodsDto pushed by the server to PlayerGoodsModel.AddGoodsDto, which adds that
 * goods entry to the player's items.
 */
using System;
using com.obrevel.xy.modules.goods.dto;

/// <summary>
///玩家物品
/// </summary>
public class PlayerGoodsDtoListener: BaseDtoListener {


    public PlayerGoodsDtoListener() {
    }

    protected override Type getDtoClass () {
        return typeof (PlayerGoodsDto);
    }

    public override void process (object dto) {

        PlayerGoodsDto notify = dto as PlayerGoodsDto;

        PlayerGoodsModel.Instance.AddGoodsDto(notify);
                
    }

}
