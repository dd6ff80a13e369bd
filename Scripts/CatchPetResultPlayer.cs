/*
 * Replays a pet-catch result from the battle video. A non-null result counts as success and is
 * stored on the battle controller; a null result instead raises the controller's alert rate. In
 * both cases the catch effect plays for the catching soldier, and DelayFinish is given 4.2
 * seconds.
 */
using com.obrevel.xy.modules.game.dto;
using UnityEngine;

public class CatchPetResultPlayer : BaseBattleInstPlayer
{
    static string PetCatchEffect1 = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_PetCatch_01";
    static string PetCatchEffect2 = "ArtResources/Prefabs/Effect/Common/Eff_game/eff_game_PetCatch_02";

    bool success = false;
    public override void Excute(GameVideoAction inst)
    {
        CheckCatchPetResultAction checkCatchPetResultAction = inst as CheckCatchPetResultAction;
        if (checkCatchPetResultAction.result != null)
        {
            success = true;
            _instController.GetBattleController().SetCatchPetResult(checkCatchPetResultAction.result);
        }
        else
        {
            success = false;
            int rate = _instController.GetBattleController().AddAlertRate();
        }

        _instController.GetBattleController().ShowCatchEffect(checkCatchPetResultAction.catchSoldierId, checkCatchPetResultAction.result != null?true:false);
        DelayFinish(4.2f);
    }

    public override void Finish()
    {
        // The flag read here is the one the last Excute set, so the green tip names that catch's
        // outcome.
        TipManager.AddGreenTip(success ? I18nMessagesManager.gettext("捕捉成功") : I18nMessagesManager.gettext("捕捉失败"));
        base.Finish();
    }
}
