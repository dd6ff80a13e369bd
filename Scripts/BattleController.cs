using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.game.data;
using com.obrevel.xy.modules.player.data;

/// <summary>
/// The battle field: the monsters of both sides, the battle state the UI reads (ready for
/// commands, choosing a target, switching pets, playing a round), the commands the player gives
/// his pets, and the outcome of the battle (winner, report, draw, caught pet) that is shown once
/// the last round has played. Lives on the scene object named "BattleController".
/// </summary>
public class BattleController : MonoBehaviour
{
    public enum BattleSceneStat
    {
        BATTLE_READY,
        ON_SELECT_TARGET,
        ON_PET_SWITCH,
        ON_BATTLE,
        BATTLE_OVER,
    }

    /// <summary>Auto hang-up: the pets fight by their AI and each round is started without the player.</summary>
    public static bool isAIManagement = false;

    public BattleCommand battleCommand = new BattleCommand();
    public BattleSceneStat battleState = BattleSceneStat.BATTLE_READY;
    public int battleRound = 0;
    public bool isInBattle = false;
    public bool isAutoPlayMode = false;
    public bool isEscapedFailed = false;
    public bool isEscapedSuccess = false;
    public string winId;
    public PopupScript popupScript;
    public BattlePortraitManager battlePortraitManager = new BattlePortraitManager();
    /// <summary>The health bar shown for each of the local side's pets.</summary>
    public Dictionary<MonsterController, GameObject> petHealth = new Dictionary<MonsterController, GameObject>();

    /// <summary>The result once the battle is over (BATTLE_WIN or BATTLE_LOST), NONE before.</summary>
    public BattleCommand.Command battleResult = BattleCommand.Command.NONE;

    private BattleNetworkHandler _networkHandler;
    private BattleInstController _instController;
    private GameVideo _gameVideo;
    private bool _isDemo;
    private float _monsterDistance;
    private int _alertRate;
    private GameReport _gameReport;
    private DrawAction _drawAction;
    private CatchPetResult _catchPetResult;
    private readonly Dictionary<string, MonsterController> _monsters = new Dictionary<string, MonsterController>();
    private readonly List<MonsterController> _monsterList = new List<MonsterController>();
    private MonsterController _choosePet;
    private readonly Dictionary<string, string> _petTargets = new Dictionary<string, string>();
    private readonly Dictionary<string, int> _petSkills = new Dictionary<string, int>();
    private BattleSwitchPetEffect _switchEffect;

    public void Setup(BattleNetworkHandler handler)
    {
        _networkHandler = handler;
        popupScript = (PopupScript)FindObjectOfType(typeof(PopupScript));
        ResetBattleData();
    }

    private void ResetBattleData()
    {
        battleCommand.Clear();
        battleState = BattleSceneStat.BATTLE_READY;
        battleRound = 0;
        isInBattle = false;
        isEscapedFailed = false;
        isEscapedSuccess = false;
        winId = null;
        battleResult = BattleCommand.Command.NONE;
        _alertRate = 0;
        _gameReport = null;
        _drawAction = null;
        _catchPetResult = null;
        _petTargets.Clear();
        _petSkills.Clear();
        _choosePet = null;
    }

    /// <summary>Called by BattleInstController.Start: the controller plays the rounds on this field's frames.</summary>
    public void SetInstController(BattleInstController instController)
    {
        _instController = instController;
    }

    public void SetGameVideo(GameVideo gameVideo)
    {
        _gameVideo = gameVideo;
        isAutoPlayMode = gameVideo != null && gameVideo.auto;
    }

    public void SetDemo(bool demo)
    {
        _isDemo = demo;
    }

    /// <summary>
    /// Puts one side's soldiers on the field: the front row in its slots, the bench hidden behind.
    /// </summary>
    public void CreateMonsters(List<SoldierDto> first, List<SoldierDto> bench, MonsterController.MonsterSide side, float distance)
    {
        _monsterDistance = distance;
        for (int i = 0; i < first.Count; i++)
        {
            AddMonster(first[i], side, i, false);
        }
        for (int i = 0; i < bench.Count; i++)
        {
            AddMonster(bench[i], side, i, true);
        }
        ResetMonsterPosition(side);
    }

    private void AddMonster(SoldierDto soldier, MonsterController.MonsterSide side, int slot, bool bench)
    {
        GameObject go = new GameObject();
        go.transform.parent = transform;
        MonsterController mc = go.AddComponent<MonsterController>();
        mc.Init(soldier, side, slot, bench);
        if (!bench)
        {
            mc.InitPetModel();
        }
        // A soldier sent again (same id) replaces the old one.
        MonsterController old;
        if (_monsters.TryGetValue(soldier.id, out old))
        {
            _monsterList.Remove(old);
            Destroy(old.gameObject);
        }
        _monsters[soldier.id] = mc;
        _monsterList.Add(mc);
    }

    public MonsterController GetMonsterFromSoldierID(string soldierId)
    {
        MonsterController mc;
        if (soldierId != null && _monsters.TryGetValue(soldierId, out mc))
        {
            return mc;
        }
        return null;
    }

    /// <summary>The monsters of one side; with onField only those on the front row.</summary>
    public List<MonsterController> GetMonsters(MonsterController.MonsterSide side, bool onField)
    {
        List<MonsterController> list = new List<MonsterController>();
        foreach (MonsterController mc in _monsterList)
        {
            if (mc.side == side && (!onField || !mc.isBench))
            {
                list.Add(mc);
            }
        }
        return list;
    }

    /// <summary>
    /// Lines the side's front row up in slot order facing the other side.
    /// </summary>
    public void ResetMonsterPosition(MonsterController.MonsterSide side)
    {
        List<MonsterController> row = GetMonsters(side, true);
        row.Sort((a, b) => a.position.CompareTo(b.position));
        for (int i = 0; i < row.Count; i++)
        {
            row[i].position = i;
            row[i].transform.localPosition = BattlePositionCalculator.CalculateMonsterPosition(side, i, row.Count, _monsterDistance);
        }
    }

    /// <summary>Scales the stage so both rows fit: the wider the sides stand apart, the smaller.</summary>
    public void ReScaleStage()
    {
        float scale = BattlePositionCalculator.CalculateStageScale(_monsterDistance);
        transform.localScale = new Vector3(scale, scale, scale);
    }

    public void SwitchCamera(string cameraName, Action onFinish = null)
    {
        if (onFinish != null)
        {
            onFinish();
        }
    }

    public void SetBattleStat(BattleSceneStat stat)
    {
        battleState = stat;
    }

    /// <summary>A round is about to play: commands are closed until it ends.</summary>
    public void ReadyForBattle()
    {
        isInBattle = true;
        battleState = BattleSceneStat.ON_BATTLE;
        RemoveSelectionTargetMark();
    }

    /// <summary>Forgets the commands chosen for the round now sent.</summary>
    public void ResetStateBeforeBattle()
    {
        _choosePet = null;
        _petTargets.Clear();
        _petSkills.Clear();
        battlePortraitManager.HideFocus();
    }

    public void RemoveSelectionTargetMark()
    {
        foreach (MonsterController mc in _monsterList)
        {
            mc.DestroyTargetPrefab();
            if (mc.targetLine != null)
            {
                mc.targetLine.StopDrawing();
            }
        }
    }

    /// <summary>
    /// Back to waiting for the player's commands (after a round or a refused request); in auto
    /// hang-up the next round is started at once.
    /// </summary>
    public void ResetBattleStat()
    {
        if (battleState == BattleSceneStat.BATTLE_OVER)
            return;
        isInBattle = false;
        battleState = BattleSceneStat.BATTLE_READY;
        battleCommand.AddCommand(BattleCommand.Command.SHOW_BATTLE_PANEL);
    }

    public void ResetEscapeSuccessState()
    {
        isEscapedSuccess = false;
        if (winId == "0")
        {
            winId = null;
        }
    }

    public void StartAIManagement()
    {
        if (!isAIManagement || _networkHandler == null || isInBattle || battleState == BattleSceneStat.BATTLE_OVER)
            return;
        _networkHandler.RequestBattleStart();
    }

    public void SendSwitchPetRequest(List<LineupPetDto> first, List<LineupPetDto> second, string lineup)
    {
        if (_networkHandler != null)
        {
            _networkHandler.RequestReplacePet(first, second, lineup);
        }
    }

    /// <summary>
    /// The player picks one of his living pets to command; the next click on a pet chooses its
    /// target.
    /// </summary>
    public void ChoosePet(MonsterController mc)
    {
        if (mc == null || mc.side != MonsterController.MonsterSide.Player || mc.IsDead())
            return;
        _choosePet = mc;
        battlePortraitManager.ShowFocus(mc.GetSoldierID());
        battleState = BattleSceneStat.ON_SELECT_TARGET;
        // The pet's skills (of its skill series) and the AIs a pet may take show on the left
        // panel: the skill picked there is the one used on the target chosen next.
        List<Skill> skills = new List<Skill>();
        if (mc.monsterData.skillSeriesIds != null)
        {
            foreach (int seriesId in mc.monsterData.skillSeriesIds)
            {
                SkillSeries series = DataCache.getDtoByCls<SkillSeries>(seriesId);
                if (series == null || series.skillId == null)
                    continue;
                foreach (int skillId in series.skillId)
                {
                    Skill skill = DataCache.getDtoByCls<Skill>(skillId);
                    if (skill != null)
                        skills.Add(skill);
                }
            }
        }
        List<GameAi> ais = DataCache.getArrayByClsWithoutSort<GameAi>().FindAll(ai => ai.petAiable);
        Utility.ShowLeftPanelUI(skills, mc.monsterData.name, ais, mc);
        GameObject leftPanel = GameObject.Find("Anchor-Left_Center");
        if (leftPanel != null && skills.Count > 0)
        {
            leftPanel.GetComponent<UILeftButtonPanel>().InitPanel(skills, mc.monsterData.name, ais, mc);
        }
    }

    public void SetChooseSkill(int skillId)
    {
        if (_choosePet != null)
        {
            _petSkills[_choosePet.GetSoldierID()] = skillId;
        }
    }

    /// <summary>
    /// Records the chosen pet's target. Once every living pet of the player has one, the commands
    /// go to the server ("soldierId:skillId:targetId" joined by commas).
    /// </summary>
    public void ChooseTargetPet(MonsterController target)
    {
        if (_choosePet == null || target == null)
            return;
        _petTargets[_choosePet.GetSoldierID()] = target.GetSoldierID();
        target.ShowTargetPrefab();
        _choosePet = null;
        HideSkillPanel();
        battlePortraitManager.HideFocus();
        battleState = BattleSceneStat.BATTLE_READY;

        List<MonsterController> pets = GetMonsters(MonsterController.MonsterSide.Player, true);
        StringBuilder commands = new StringBuilder();
        foreach (MonsterController pet in pets)
        {
            if (pet.IsDead())
                continue;
            string targetId;
            if (!_petTargets.TryGetValue(pet.GetSoldierID(), out targetId))
                return;
            int skillId;
            _petSkills.TryGetValue(pet.GetSoldierID(), out skillId);
            if (commands.Length > 0)
                commands.Append(',');
            commands.Append(pet.GetSoldierID()).Append(':').Append(skillId).Append(':').Append(targetId);
        }
        if (_networkHandler != null && _networkHandler.RequestSkillTarget(commands.ToString()))
        {
            isInBattle = true;
        }
    }

    private void HideSkillPanel()
    {
        GameObject skillPanel = GameObject.Find("SkillPanel");
        if (skillPanel != null)
        {
            skillPanel.GetComponent<UISkillSelectionController>().DestroyAll();
        }
    }

    /// <summary>The battle button: the round starts with the commands given (pets without one act by themselves).</summary>
    public void OnBattleButtonClick()
    {
        if (_networkHandler == null || isInBattle || battleState == BattleSceneStat.BATTLE_OVER)
            return;
        HideSkillPanel();
        _networkHandler.RequestBattleStart();
    }

    /// <summary>The switch button: the lineup window, to swap front pets with the bench before the round.</summary>
    public void OnChangePetButtonClick()
    {
        if (_networkHandler == null || isInBattle || battleState == BattleSceneStat.BATTLE_OVER)
            return;
        ProxyBattleChangeModule.Open();
    }

    public void OnEscapeButtonClick()
    {
        if (_networkHandler == null || isInBattle || battleState == BattleSceneStat.BATTLE_OVER)
            return;
        isInBattle = true;
        _networkHandler.RequestEscape();
    }

    /// <summary>The catch button: the player's chosen target, else the first wild pet standing on the field.</summary>
    public void OnCatchPetButtonClick()
    {
        if (_networkHandler == null || isInBattle || battleState == BattleSceneStat.BATTLE_OVER)
            return;
        MonsterController target = null;
        foreach (string targetId in _petTargets.Values)
        {
            MonsterController mc = GetMonsterFromSoldierID(targetId);
            if (mc != null && mc.side == MonsterController.MonsterSide.Enemy && !mc.IsDead())
                target = mc;
        }
        if (target == null)
        {
            target = GetMonsters(MonsterController.MonsterSide.Enemy, true).Find(mc => !mc.IsDead());
        }
        if (target != null)
        {
            HideSkillPanel();
            _networkHandler.RequestPetCapture(target.GetSoldierID());
        }
    }

    public void OnBattleEndButtonClick()
    {
        if (_networkHandler == null || battleState == BattleSceneStat.BATTLE_OVER)
            return;
        _networkHandler.RequestBattleEnd();
    }

    public void OnWatchEndButtonClick()
    {
        if (_networkHandler != null)
        {
            _networkHandler.RequestWatchEnd();
        }
    }

    public void FreshMonsterStateUI()
    {
        foreach (MonsterController mc in _monsterList)
        {
            battlePortraitManager.UpdatePortraitState(mc);
        }
    }

    public void UpdateEnemyPetStatus(MonsterController mc)
    {
        if (mc != null)
        {
            battlePortraitManager.UpdatePortraitState(mc);
        }
    }

    /// <summary>
    /// True when the side's pets on the field have less than a third of their HP left in all.
    /// </summary>
    public bool IsTeamSeriousDamage(MonsterController.MonsterSide side)
    {
        long hp = 0;
        long maxHp = 0;
        foreach (MonsterController mc in GetMonsters(side, true))
        {
            hp += mc.monsterData.hp;
            maxHp += mc.monsterData.maxHp;
        }
        return maxHp > 0 && hp * 3 < maxHp;
    }

    public void SetSkillPanelText(string text)
    {
        BattleSkillDisplayPanel panel = (BattleSkillDisplayPanel)FindObjectOfType(typeof(BattleSkillDisplayPanel));
        if (panel != null)
        {
            panel.SetText(text);
        }
    }

    public void SetCatchPetResult(CatchPetResult result)
    {
        _catchPetResult = result;
    }

    /// <summary>A failed catch makes the wild pets warier: 10 more, up to 100.</summary>
    public int AddAlertRate()
    {
        _alertRate = Mathf.Min(_alertRate + 10, 100);
        return _alertRate;
    }

    /// <summary>A caught pet leaves the field; a failed catch only shows the effect.</summary>
    public void ShowCatchEffect(string soldierId, bool success)
    {
        MonsterController mc = GetMonsterFromSoldierID(soldierId);
        if (mc == null)
            return;
        mc.PlayFadeOutEffect();
        if (success)
        {
            mc.FadeOut();
            mc.ShowObject(false);
        }
    }

    /// <summary>
    /// Makes the field show exactly the given soldiers: those not on it come in from the bench and
    /// those of the same side not named leave. Returns true when a switch was started (it takes
    /// three seconds), false when the field already matched.
    /// </summary>
    public bool CheckBattleMonsterIds(List<string> battleIds)
    {
        if (battleIds == null)
            return false;
        bool started = false;
        foreach (MonsterController.MonsterSide side in new[] { MonsterController.MonsterSide.Player, MonsterController.MonsterSide.Enemy })
        {
            List<MonsterController> display = new List<MonsterController>();
            List<MonsterController> vanish = new List<MonsterController>();
            foreach (MonsterController mc in _monsterList)
            {
                if (mc.side != side)
                    continue;
                bool named = battleIds.Contains(mc.GetSoldierID());
                if (named && mc.isBench)
                    display.Add(mc);
                else if (!named && !mc.isBench)
                    vanish.Add(mc);
            }
            if (display.Count == 0 && vanish.Count == 0)
                continue;
            int slot = 0;
            foreach (MonsterController mc in _monsterList)
            {
                if (mc.side == side && !mc.isBench && !vanish.Contains(mc))
                    slot = Mathf.Max(slot, mc.position + 1);
            }
            foreach (MonsterController mc in vanish)
            {
                mc.isBench = true;
            }
            foreach (MonsterController mc in display)
            {
                mc.isBench = false;
                mc.position = slot++;
            }
            if (_switchEffect == null)
            {
                _switchEffect = gameObject.AddComponent<BattleSwitchPetEffect>();
                _switchEffect.Init(this);
            }
            battleState = BattleSceneStat.ON_PET_SWITCH;
            _switchEffect.Run(display, vanish, side);
            started = true;
        }
        return started;
    }

    public void SetGameDrawAction(DrawAction drawAction)
    {
        _drawAction = drawAction;
    }

    public void SetGameReport(GameReport gameReport)
    {
        _gameReport = gameReport;
    }

    /// <summary>
    /// Decides the outcome from the winner id: the viewed side (A) winning is a win, anything else
    /// (the other side, a flee, a draw) a loss.
    /// </summary>
    public BattleCommand.Command GetBattleResult()
    {
        if (_gameVideo != null && _gameVideo.AContingent != null && winId != null && winId == _gameVideo.AContingent.playerId)
        {
            return BattleCommand.Command.BATTLE_WIN;
        }
        return BattleCommand.Command.BATTLE_LOST;
    }

    /// <summary>
    /// Ends the battle: the result is fixed and raised as a command, which opens the report.
    /// </summary>
    public void ShowBattleResult()
    {
        if (battleState == BattleSceneStat.BATTLE_OVER)
            return;
        battleResult = GetBattleResult();
        battleState = BattleSceneStat.BATTLE_OVER;
        isInBattle = false;
        battleCommand.AddCommand(battleResult);
    }

    void Update()
    {
        if (_instController != null)
        {
            _instController.Update(Time.deltaTime);
        }
        while (battleCommand.HasCommand())
        {
            HandleCommand(battleCommand.NextCommand());
        }
    }

    private void HandleCommand(BattleCommand.Command command)
    {
        switch (command)
        {
            case BattleCommand.Command.SHOW_BATTLE_PANEL:
                if (popupScript != null)
                {
                    // a watcher's panel holds the button that stops watching
                    popupScript.AlwaysHideWacthEndButton = !BattleManager.Instance.isWatchMode();
                    popupScript.ShowUP();
                }
                StartAIManagement();
                break;
            case BattleCommand.Command.HIDE_BATTLE_PANEL:
                if (popupScript != null)
                    popupScript.HideAndMove();
                break;
            case BattleCommand.Command.ESCAPE_SUCCESS:
                battleState = BattleSceneStat.BATTLE_OVER;
                TipManager.AddGreenTip(I18nMessagesManager.gettext("逃跑成功"));
                BattleManager.Instance.BattleDestroy(BattleCommand.Command.ESCAPE_SUCCESS);
                break;
            case BattleCommand.Command.ESCAPE_FAILED:
                TipManager.AddRedTip(I18nMessagesManager.gettext("逃跑失败"));
                break;
            case BattleCommand.Command.WATCH_EXIT:
                battleState = BattleSceneStat.BATTLE_OVER;
                BattleManager.Instance.BattleDestroy(BattleCommand.Command.WATCH_EXIT);
                break;
            case BattleCommand.Command.BATTLE_WIN:
            case BattleCommand.Command.BATTLE_LOST:
                string tips = _instController != null ? _instController.GetTips() : null;
                ProxyBattleReportModule.Open(_gameReport, command, _gameVideo, _drawAction, _catchPetResult, tips);
                break;
        }
    }
}
