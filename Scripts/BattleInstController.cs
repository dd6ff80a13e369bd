using System;
using System.Collections.Generic;
using com.obrevel.xy.modules.game.dto;

/// <summary>
/// Plays a battle video round by round and, inside a round, action by action: each action goes to
/// the instruction player made for its type, and the next one starts when that player finishes.
/// Rounds come from the video's process (in order, each once) or are handed in directly
/// (PlayGameRound), queued behind the one playing. The round marked over ends the battle with
/// its winner.
/// </summary>
public class BattleInstController
{
    private static readonly Dictionary<Type, Func<BaseBattleInstPlayer>> _playerTypes = new Dictionary<Type, Func<BaseBattleInstPlayer>>
    {
        { typeof(CheckCatchPetResultAction), () => new CatchPetResultPlayer() },
        { typeof(CheckBattleMonsterAction), () => new CheckBattleMonsterActionPlayer() },
        { typeof(DrawResult), () => new DrawResultPlayer() },
        { typeof(DrawAction), () => new GameDrawPlayer() },
        { typeof(GameReport), () => new GameReportPlayer() },
        { typeof(GameVideoApplyItemAction), () => new GameVideoApplyItemActionPlayer() },
        { typeof(GameVideoBuffAction), () => new GameVideoBuffActionPlayer() },
        { typeof(GameVideoCatchPetAction), () => new GameVideoCatchPetActionPlayer() },
        { typeof(GameVideoFleeFailedAction), () => new GameVideoFleeFailedActionPlayer() },
    };

    private BattleController _battleController;
    private GameVideo _gameVideo;
    private int _playedRoundCount;
    private readonly Queue<GameVideoRound> _pendingRounds = new Queue<GameVideoRound>();
    private GameVideoRound _currentRound;
    private int _actionIndex;
    private BaseBattleInstPlayer _currentPlayer;
    private bool _inExcute;
    private bool _over;
    private string _tips;

    public void Start(BattleController battleController)
    {
        _battleController = battleController;
        battleController.SetInstController(this);
    }

    public BattleController GetBattleController()
    {
        return _battleController;
    }

    /// <summary>The tip text a video action gave for the report, if any.</summary>
    public string GetTips()
    {
        return _tips;
    }

    public void PlayGameVideo(GameVideo gameVideo)
    {
        _gameVideo = gameVideo;
        _playedRoundCount = 0;
        _over = false;
        CheckNextRound();
    }

    public void PlayGameRound(GameVideoRound round)
    {
        if (_over)
            return;
        if (_currentRound != null)
        {
            _pendingRounds.Enqueue(round);
            return;
        }
        StartRound(round);
    }

    /// <summary>
    /// Starts the next round not yet played, if none is playing; with none left the field goes
    /// back to waiting for the player's commands.
    /// </summary>
    public void CheckNextRound()
    {
        if (_currentRound != null || _over || _battleController == null)
            return;
        if (_pendingRounds.Count > 0)
        {
            StartRound(_pendingRounds.Dequeue());
            return;
        }
        List<GameVideoRound> rounds = _gameVideo != null && _gameVideo.proccess != null ? _gameVideo.proccess.gameVideoRounds : null;
        if (rounds != null && _playedRoundCount < rounds.Count)
        {
            StartRound(rounds[_playedRoundCount++]);
            return;
        }
        _battleController.ResetBattleStat();
    }

    private void StartRound(GameVideoRound round)
    {
        _currentRound = round;
        _actionIndex = 0;
        _battleController.battleRound = round.count;
        _battleController.ReadyForBattle();
        GameDebuger.Log("Play round " + round.count);
        NextAction();
    }

    private void NextAction()
    {
        while (_currentRound != null)
        {
            List<GameVideoAction> actions = _currentRound.actions;
            if (actions == null || _actionIndex >= actions.Count)
            {
                EndRound();
                return;
            }
            GameVideoAction action = actions[_actionIndex++];
            if (action is GameVideoLineupAction)
            {
                action = FieldCheck(action as GameVideoLineupAction);
            }
            if (action is GameVideoTipsAction)
            {
                _tips = (action as GameVideoTipsAction).tips;
            }
            BaseBattleInstPlayer player = CreatePlayer(action);
            player.Init(this);
            _currentPlayer = player;
            _inExcute = true;
            player.Excute(action);
            _inExcute = false;
            // A player that did not finish inside Excute keeps the round until it does.
            if (_currentPlayer != null)
                return;
        }
    }

    /// <summary>
    /// A side's new places within the battle: its first row comes onto the field (from the bench)
    /// and the rest of it leaves; the other side's field stays as it is.
    /// </summary>
    private CheckBattleMonsterAction FieldCheck(GameVideoLineupAction lineup)
    {
        List<string> sideIds = new List<string>();
        CheckBattleMonsterAction check = new CheckBattleMonsterAction();
        check.battleIds = new List<string>();
        foreach (ShortSoldierDto s in lineup.shortContingent.first.soldiers)
        {
            check.battleIds.Add(s.id);
            sideIds.Add(s.id);
        }
        foreach (ShortRoundSoldierDto bench in lineup.shortContingent.benchs)
        {
            foreach (ShortSoldierDto s in bench.soldiers)
                sideIds.Add(s.id);
        }
        foreach (MonsterController.MonsterSide side in new[] { MonsterController.MonsterSide.Player, MonsterController.MonsterSide.Enemy })
        {
            foreach (MonsterController mc in _battleController.GetMonsters(side, true))
            {
                if (!sideIds.Contains(mc.GetSoldierID()))
                    check.battleIds.Add(mc.GetSoldierID());
            }
        }
        return check;
    }

    private static BaseBattleInstPlayer CreatePlayer(GameVideoAction action)
    {
        Func<BaseBattleInstPlayer> create;
        if (action != null && _playerTypes.TryGetValue(action.GetType(), out create))
        {
            return create();
        }
        // Any other action shows its target states; one with none has nothing to show.
        if (action != null && action.allTargetState != null)
        {
            return new GameVideoActionPlayer();
        }
        return new BaseBattleInstPlayer();
    }

    public void OnPlayerFinish(BaseBattleInstPlayer player)
    {
        if (player != _currentPlayer)
            return;
        _currentPlayer = null;
        if (player.NeedReExcute)
        {
            _actionIndex--;
        }
        if (!_inExcute)
        {
            NextAction();
        }
    }

    private void EndRound()
    {
        GameVideoRound round = _currentRound;
        _currentRound = null;
        if (round.over)
        {
            _over = true;
            _pendingRounds.Clear();
            if (round.winId != null)
            {
                _battleController.winId = round.winId;
            }
            ShowBattleResult();
            return;
        }
        CheckNextRound();
    }

    public void ShowBattleResult()
    {
        _over = true;
        _battleController.ShowBattleResult();
    }

    /// <summary>Called on every frame of the battle field.</summary>
    public void Update(float deltaTime)
    {
        if (_currentPlayer != null)
        {
            _currentPlayer.Update(deltaTime);
        }
    }
}
