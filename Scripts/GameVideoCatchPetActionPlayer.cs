/*
 * DoExcute finishes at once, without playing anything. CheckFinish waits until both the attack and
 * injure action players report complete. It then destroys each player and clears its field before
 * finishing, and PlayInjureAction starts the injure player.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.dto;

public class GameVideoCatchPetActionPlayer : BaseBattleInstPlayer
{
    GameVideoGeneralAction _gameAction;
    SkillConfigInfo _skillConfig;
    BattleActionPlayer _attackActionPlayer;
    BattleActionPlayer _injureActionPlayer;

    public override void DoExcute(GameVideoAction inst)
    {
        Finish();
    }

    /// <summary>
    /// Sets the skill panel text to the localized catch label, and does nothing when no battle
    /// controller is available.
    /// </summary>
    void ShowSkillName()
    {
        BattleController bc = _instController.GetBattleController();
        if (bc == null)
        {
            return;
        }
        bc.SetSkillPanelText(I18nMessagesManager.gettext("捕捉"));
    }

    /// <summary>
    /// Both players must be complete before either is destroyed, so an unfinished injure phase
    /// holds back Finish.
    /// </summary>
    public override void CheckFinish()
    {
        if (_attackActionPlayer.IsComplete() && _injureActionPlayer.IsComplete())
        {
            if (_attackActionPlayer != null)
            {
                _attackActionPlayer.Destroy();
                _attackActionPlayer = null;
            }
            if (_injureActionPlayer != null)
            {
                _injureActionPlayer.Destroy();
                _injureActionPlayer = null;
            }
            Finish();
        }
    }

    public override void PlayInjureAction()
    {
        _injureActionPlayer.Play();
    }
}
