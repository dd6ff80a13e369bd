/*
 * Applies a lineup update. PlayerModel resets the player's lineup from the LineupDto, and then
 * PetCageModel updates the pets for the tower auto game. A message that is not a LineupDto gives
 * null and is ignored.
 */
using System;
using com.obrevel.xy.modules.pet.dto;

/// <summary>
///玩家阵法
/// </summary>
public class PlayerLineupDtoListener: BaseDtoListener {


    public PlayerLineupDtoListener() {
    }

    protected override Type getDtoClass () {
        return typeof (LineupDto);
    }

    public override void process (object dto) {

        LineupDto notify = dto as LineupDto;

        if (notify == null) {
            return;
        }

        PlayerModel.Instance.ResetPlayerLineupDto(notify);
        PetCageModel.Instance.UpdatePetDtoWhenTowerInAutoGame(notify);
    }
	
}
