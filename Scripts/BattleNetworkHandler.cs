/*
 * Runs the network side of one battle. It receives server push notifications for game start,
 * rounds and reports, adds incoming rounds to the shared game video, and sends player commands as
 * server requests: AI, capture, escape, skill targets, pet replacement, start, end and leaving
 * watch. SetGameVideo must run before StartNetworkHandling. StartNetworkHandling finds the scene's
 * BattleController, reorders the two sides, builds lineups and monsters, and after one second
 * hands the video to BattleInstController. Pushed rounds, reports and flee reports are stored in
 * _gameVideo.proccess.gameVideoRounds; if a battle controller exists, the handler then enters
 * battle mode and asks the inst controller to check the next round. DestroyMe stops the listener
 * and drops the controller references.
 */
using cn.gecko.broadcast;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.data;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.model;
using com.obrevel.xy.services;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BattleNetworkHandler : MonoBehaviour, IDtoListenerExcute
{
    /// <summary>
    /// Copied from _gameVideo.id in StartNetworkHandling and sent with every command request, so
    /// requests made before that carry a null id.
    /// </summary>
    private string gameID;
    private string createdID;
    private bool isDemo;
    private bool _isWatch;
    private string _wathcPlayerId;
    private BattleController battleController;
    private BattleInstController instController;
    private GameVideo _gameVideo;
    private MultipleNotifyListener _listener;

    /// <summary>
    /// Set by RequestPetCapture so that OnCatchPetSuccess can tag its check action with the soldier
    /// that was targeted.
    /// </summary>
    private string _lastCatchSoldierId;

    private bool ExchangePetBtn = false;

    /// <summary>
    /// Creates and starts the listener only when none exists, so repeated calls do nothing. The
    /// three registered notify types are delivered to ExcuteDto on this object.
    /// </summary>
    public void StartNotifyListener()
    {
        if (_listener == null)
        {
            _listener = new MultipleNotifyListener();
            _listener.AddNotify(typeof(GameStartNotify));
            _listener.AddNotify(typeof(GameVideoRound));
            _listener.AddNotify(typeof(GameReport));
            
            _listener.Start(this);
        }
    }

    /// <summary>
    /// Clearing the field lets a later StartNotifyListener build a fresh listener. Calling this
    /// with no listener only clears the field.
    /// </summary>
    public void StopNotifyListener()
    {
        if(_listener != null)
        {
            _listener.Stop();
        }
        _listener = null;
    }


    /// <summary>
    /// Merges another video's process into the current one. With no current process, the incoming
    /// process object is taken as a whole; otherwise its rounds are appended in order. SetGameVideo
    /// must have run first.
    /// </summary>
    public void ResetGameVideo(GameVideo gameVideo)
    {
        if(_gameVideo.proccess == null) {
            _gameVideo.proccess = gameVideo.proccess;
        } else {
            if(_gameVideo.proccess.gameVideoRounds == null)
            {
                _gameVideo.proccess.gameVideoRounds = new List<GameVideoRound>();
            }
            
            if (gameVideo.proccess != null && gameVideo.proccess.gameVideoRounds != null)
            {
                foreach (GameVideoRound gvr in gameVideo.proccess.gameVideoRounds)
                {
                    _gameVideo.proccess.gameVideoRounds.Add(gvr);
                }
            }
        }
        
        // battleController stays null until StartNetworkHandling has found it, so rounds that
        // arrive earlier are only stored and are played once the video starts.
        if (battleController != null)
        {
            EnterBattleMode();
            instController.CheckNextRound();
            GameDebuger.Log("ResetGameVideo in Battle");
        }
        else
        {
            GameDebuger.Log("ResetGameVideo notin Battle");
        }
    }


    /// <summary>
    /// Dispatches on the runtime type of the pushed object; types other than the three checked are
    /// ignored.
    /// </summary>
    public void ExcuteDto(object dto)
    {
        if (dto is GameStartNotify)
        {
            if (battleController != null)
            {
                RequestBattleStart();
                GameDebuger.Log("GameStartNotify in Battle");
            }
            else
            {
                GameDebuger.Log("GameStartNotify notin Battle");
            }
        }
        else if (dto is GameVideoRound)
        {
            GameVideoRound gameRound = dto as GameVideoRound;
            
            // Rounds with a count of zero are dropped and never stored.
            if (gameRound.count == 0)
            {
                return;
            }

            // The process and its round list are created on demand, so the first pushed round
            // works on a video that came without one.
            if (_gameVideo.proccess == null)
            {
                GameVideoProcess process = new GameVideoProcess();
                process.gameVideoRounds = new List<GameVideoRound>();
                _gameVideo.proccess = process;
            }

            if(_gameVideo.proccess.gameVideoRounds == null)
            {
                _gameVideo.proccess.gameVideoRounds = new List<GameVideoRound>();
            }

            _gameVideo.proccess.gameVideoRounds.Add(gameRound);

            
            if (battleController != null)
            {               
                EnterBattleMode();                
                instController.CheckNextRound();
                GameDebuger.Log("GameVideoRound Notify in Battle");
            }
            else
            {
                GameDebuger.Log("GameVideoRound Notify notin Battle");
            }
        }
        else if (dto is GameReport)
        {
            // The report is wrapped in a synthetic final round that names the local player as
            // winner, e.g. battleRound 3 gives a round with count 4 and over set.
            GameVideoRound gameRound = new GameVideoRound();
            // Before the battle scene is set up the current round is taken as zero.
            int currentRound = battleController != null ? battleController.battleRound : 0;
            gameRound.count = currentRound + 1;
            gameRound.over = true;
            gameRound.winId = PlayerModel.Instance.GetPlayer().id;
            gameRound.actions = new List<GameVideoAction>();
            gameRound.actions.Add(dto as GameReport);

            if (_gameVideo.proccess == null)
            {
                GameVideoProcess process = new GameVideoProcess();
                process.gameVideoRounds = new List<GameVideoRound>();
                _gameVideo.proccess = process;
            }

            if(_gameVideo.proccess.gameVideoRounds == null)
            {
                _gameVideo.proccess.gameVideoRounds = new List<GameVideoRound>();
            }

            _gameVideo.proccess.gameVideoRounds.Add(gameRound);
                       
            if (battleController != null)
            {                
                EnterBattleMode();                
                instController.CheckNextRound();
                GameDebuger.Log("GameReport Notify in Battle");
            }
            else
            {
                GameDebuger.Log("GameReport Notify notin Battle");
            }
        }
    }

    public delegate void RequestSkillTargetSuccess();

    /// <summary>
    /// Must be called before StartNetworkHandling and before any notification arrives, because
    /// those paths read _gameVideo without checking it.
    /// </summary>
    public void SetGameVideo(GameVideo gameVideo, bool demo, bool isWatch, string wathcPlayerId) 
	{
		this._gameVideo = gameVideo;
		this.isDemo = demo;
        _isWatch = isWatch;
        _wathcPlayerId = wathcPlayerId;
	}

    /// <summary>
    /// Puts the local player on side A, or the watched player when watching, by swapping the
    /// contingents if that player is on side B. Afterwards, in the player's own battles that are
    /// neither auto nor demo, the first and second lineups are rebuilt from the player's stored
    /// lineup pets. In PVE, the enemy front line is reordered to follow the tollgate's monster
    /// list.
    /// </summary>
    private void AdjustGameContingent()
    {
        if(!_isWatch) {
            if (_gameVideo.BContingent.playerId == PlayerModel.Instance.GetPlayerId())
            {
                ContingentDto tempContingent = _gameVideo.AContingent;
                _gameVideo.AContingent = _gameVideo.BContingent;
                _gameVideo.BContingent = tempContingent;
            }
        } else {
            if (_gameVideo.BContingent.playerId == _wathcPlayerId)
            {
                ContingentDto tempContingent = _gameVideo.AContingent;
                _gameVideo.AContingent = _gameVideo.BContingent;
                _gameVideo.BContingent = tempContingent;
            }
        }
    

        if (_gameVideo.AContingent.playerId == PlayerModel.Instance.GetPlayerId() &&!_gameVideo.auto && !isDemo)
        {
            ContingentDto dto = _gameVideo.AContingent;
            List<LineupPetDto> firstLineUpList = new List<LineupPetDto>();
            List<LineupPetDto> secondLineUpList = new List<LineupPetDto>();

            // Soldiers with no stored lineup entry are skipped and positions stay contiguous; for
            // soldiers a, b, c with no entry for b, a gets 0 and c gets 1.
            foreach (SoldierDto line in dto.first.soldiers)
            {
                LineupPetDto tempLineupPetDto = new LineupPetDto();
                LineupPetDto currLineupPetDto = PlayerModel.Instance.GetLineupPetDto(line.id);
                if (currLineupPetDto != null)
                {
                    tempLineupPetDto.aiId = currLineupPetDto.aiId;
                    tempLineupPetDto.petDto = currLineupPetDto.petDto;
                    tempLineupPetDto.position = firstLineUpList.Count;
                    firstLineUpList.Add(tempLineupPetDto);
                }
            }

            // Only the first bench group feeds the second lineup.
            if (dto.benchs != null && dto.benchs.Count > 0)
            {
                foreach (SoldierDto line in dto.benchs[0].soldiers)
                {
                    LineupPetDto tempLineupPetDto = new LineupPetDto();
                    LineupPetDto currLineupPetDto = PlayerModel.Instance.GetLineupPetDto(line.id);
                    if (currLineupPetDto != null)
                    {
                        tempLineupPetDto.aiId = currLineupPetDto.aiId;
                        tempLineupPetDto.petDto = currLineupPetDto.petDto;
                        tempLineupPetDto.position = secondLineUpList.Count;
                        secondLineUpList.Add(tempLineupPetDto);
                    }
                }
            }

            BattleChangeModel.Instance.SetFirstLineUpList(firstLineUpList);
            BattleChangeModel.Instance.SetSecondLineUpList(secondLineUpList);
        }

        if(_gameVideo is PveGameVideo)
        {
            PveGameVideo pveGameVideo = _gameVideo as PveGameVideo;
            Tollgate tollgate = DataCache.getDtoByCls<Tollgate>((pveGameVideo.npcMonster as NpcMonster).tollgateId);
            if(tollgate != null)
            {
                List<int> firstMonsterIds = tollgate.firstMonsterId;
                List<SoldierDto> enemySoldierDtos = _gameVideo.BContingent.first.soldiers;
                List<SoldierDto> newEnemySoldiers = new List<SoldierDto>();
                // For each tollgate slot, a zero id takes the first enemy whose monsterId is not
                // in the tollgate list, and any other id takes the first enemy with that id. Both
                // helpers remove the soldier they pick, so no soldier is placed twice.
                for(int i = 0; i < firstMonsterIds.Count; i++)
                {
                    int monsterId = firstMonsterIds[i];
                    SoldierDto newSoldierDto = null;
                    if(monsterId == 0)
                    {
                        newSoldierDto = GetBattleSoldierDto(enemySoldierDtos,firstMonsterIds);
                    } else {
                        newSoldierDto = GetBattleSoldierDto(enemySoldierDtos, monsterId);
                    }
                    if(newSoldierDto != null)
                    {
                        newEnemySoldiers.Add(newSoldierDto);
                    }
                }

                // Picked soldiers come first in tollgate order and the rest follow. For example,
                // tollgate [7, 0] with enemies of ids [5, 7] picks 7 and then 5, which gives [7,
                // 5] and no remainder.
                if(newEnemySoldiers.Count > 0)
                {
                    if (enemySoldierDtos.Count > 0)
                    {
                        newEnemySoldiers.AddRange(enemySoldierDtos);
                    }
                    _gameVideo.BContingent.first.soldiers = newEnemySoldiers;
                }
            }
        }
    }

    /// <summary>
    /// Returning right after Remove ends the foreach, so the loop never goes on over the list it
    /// has just changed.
    /// </summary>
    private SoldierDto GetBattleSoldierDto(List<SoldierDto> soldierDtos, List<int> list)
    {
        foreach(SoldierDto s in soldierDtos)
        {
            if(!list.Contains(s.monsterId)) {
                
                soldierDtos.Remove(s);
                return s;
            }
        }
        return null;
    }

    private SoldierDto GetBattleSoldierDto(List<SoldierDto> soldierDtos,int monsterId)
    {

        foreach (SoldierDto s in soldierDtos)
        {
            if (s.monsterId == monsterId)
            {
                soldierDtos.Remove(s);
                return s;
            }
        }
        return null;
    }

    /// <summary>
    /// The order of steps matters. Setup links the controller to this handler. AdjustGameContingent
    /// fixes the sides and lineups. SetupBattleAiData reads those lineups, and the monster lists
    /// below read the swapped contingents.
    /// </summary>
    public void StartNetworkHandling()
	{
        battleController = GameObject.Find("BattleController").GetComponent<BattleController>();
        if (battleController == null) {
			GameDebuger.Log("Fetch battleController failed!!!");
			return;
		}
        battleController.Setup(this);
        AdjustGameContingent();
        SetupBattleAiData();
        instController = new BattleInstController();
        instController.Start(battleController);
        gameID = _gameVideo.id;
		createdID = _gameVideo.createId;
		GameDebuger.Log("GameID = " + gameID);
		GameDebuger.Log("cretedID = " + createdID);
		List<SoldierDto> firstSoldiers = new List<SoldierDto>();
        Debug.Log("AContingent first:");
		foreach(SoldierDto s in _gameVideo.AContingent.first.soldiers)
        {
            Debug.Log("soldier: " + s.name + " " + s.id);
            firstSoldiers.Add(s);
		}
		List<SoldierDto> firstBenchSoldiers = new List<SoldierDto>();
		foreach(RoundSoldierDto rs in _gameVideo.AContingent.benchs)
        {
			foreach(SoldierDto s in rs.soldiers)
            {
				firstBenchSoldiers.Add(s);
			}
		}

		List<SoldierDto> secondSoldiers = new List<SoldierDto>();
        Debug.Log("BContingent first:");
		foreach (SoldierDto s in _gameVideo.BContingent.first.soldiers)
        {
            Debug.Log("soldier: " + s.name + " " + s.id);
            secondSoldiers.Add(s);
		}

		List<SoldierDto> secondBenchSoldiers = new List<SoldierDto>();
		foreach(RoundSoldierDto rs in _gameVideo.BContingent.benchs)
        {
			foreach(SoldierDto s in rs.soldiers)
            {
				secondBenchSoldiers.Add(s);
			}
		}

        
        // The largest population on each front line sets the distance between the two sides.
        int firstMaxShape = GetMaxMonsterShape(firstSoldiers);
        int secondMaxShape = GetMaxMonsterShape(secondSoldiers);

        float distance = BattlePositionCalculator.CalculateMonsterDistance(firstMaxShape,secondMaxShape);
        battleController.SetGameVideo(_gameVideo);
        battleController.CreateMonsters(firstSoldiers, firstBenchSoldiers, MonsterController.MonsterSide.Player, distance);
        battleController.CreateMonsters(secondSoldiers, secondBenchSoldiers, MonsterController.MonsterSide.Enemy, distance);
        
        battleController.SetDemo(isDemo);
        battleController.ReScaleStage();

        battleController.SwitchCamera("ready", null);

	    // Invoke calls the method by name, so renaming PlayGameVideo would silently stop playback.
	    Invoke("PlayGameVideo", 1f);
	}

    void PlayGameVideo()
    {
        instController.PlayGameVideo(_gameVideo);
    }

    public void ShowBattleResult()
    {
        instController.ShowBattleResult();
    }

    private void SetupBattleAiData()
    {
        BattleManager.Instance.SetupBattleLineupData(BattleChangeModel.Instance.GetFirstLineUpList(), BattleChangeModel.Instance.GetSetSecondLineUpList());
    }
  
	/// <summary>
	/// Returns 0 for an empty list; populations 2, 5 and 3 give 5.
	/// </summary>
	public int GetMaxMonsterShape(List<SoldierDto> strikers)
	{
		int max = 0;
		foreach(SoldierDto s in strikers)
		{
			if(max<s.pet.population)
			{
				max=s.pet.population;
			}
		}
		return max;
    }

    public BattleInstController GetInstController()
    {
        return instController;
    }

    /// <summary>
    /// Sent with BattleManager.NextGameRound as the round and no callbacks.
    /// </summary>
    public void RequestAIManagement(String soldierID,int aiID)
	{
		GeneralRequest g = CommandService.ai(gameID, BattleManager.Instance.NextGameRound, soldierID, aiID);
		ServiceRequestAction.requestServer(g, string.Empty);
	}

	/// <summary>
	/// Enters the in-battle state and clears target marks before sending. Errors go to the same
	/// handler as a failed start.
	/// </summary>
	public void RequestPetCapture(String soldierID)
	{
        _lastCatchSoldierId = soldierID;
        battleController.isInBattle = true;
		battleController.ResetStateBeforeBattle();
		battleController.RemoveSelectionTargetMark();
		GeneralRequest g = CommandService.catchPet(gameID, BattleManager.Instance.NextGameRound,soldierID);
		ServiceRequestAction.requestServer(g, string.Empty, OnCatchPetSuccess,OnGameStartError);
	}

	/// <summary>
	/// The battle panel is hidden even when the response is null. A CatchPetResult ends the battle
	/// at the current round count, with no +1, and the local player as winner; any other response
	/// must itself be a round. The check action is inserted at index 0 so it plays before the
	/// round's other actions.
	/// </summary>
	private void OnCatchPetSuccess(GeneralResponse e)
	{
        battleController.battleCommand.AddCommand(BattleCommand.Command.HIDE_BATTLE_PANEL);
        GameDebuger.Log("OnCatchPetResponse");
		if(e==null)
			return;
		
		battleController.ReadyForBattle();
        CheckCatchPetResultAction action = new CheckCatchPetResultAction();
        action.catchSoldierId = _lastCatchSoldierId;
        GameVideoRound gameRound = null;
        if(e is CatchPetResult)
        {
            CatchPetResult result = e as CatchPetResult;
            action.result = result;
            gameRound = new GameVideoRound();
            gameRound.over = true;
            gameRound.winId = PlayerModel.Instance.GetPlayerId();
            gameRound.count = instController.GetBattleController().battleRound ;
            gameRound.actions = new List<GameVideoAction>();
            
        } else {
            gameRound = e as GameVideoRound;
            if(gameRound == null)
            {
                return;
            }
            
        }
        gameRound.actions.Insert(0, action);
        instController.PlayGameRound(gameRound);
    }

	public void RequestEscape()
	{
		GeneralRequest g = CommandService.flee(gameID);
		ServiceRequestAction.requestServer(g, string.Empty,OnEscapeResponse,onError);
	}

	/// <summary>
	/// A response that is not a FleeDto shows a tip and resets the battle state. Without a report,
	/// success sets winId "0" and queues ESCAPE_SUCCESS, while failure queues ESCAPE_FAILED. With a
	/// report, it is stored as a final round with count battleRound + 1 and winId "1", in the same
	/// way as a pushed GameReport.
	/// </summary>
	private void OnEscapeResponse(GeneralResponse e)
	{
		GameDebuger.Log("Request\n" + e.GetType());
		FleeDto bean = e as FleeDto;
		if(bean == null)
		{
            TipManager.AddRedTip(I18nMessagesManager.gettext("逃跑返回信息错误"));
            battleController.ResetBattleStat();
            return;
		}

		if(bean.gameReport==null)
		{
            if (bean.success)
            {
                battleController.winId = "0";
                battleController.battleCommand.AddCommand(BattleCommand.Command.ESCAPE_SUCCESS);
                battleController.isEscapedSuccess = true;
            }
            else
            {
                battleController.battleCommand.AddCommand(BattleCommand.Command.ESCAPE_FAILED);
                battleController.isEscapedFailed = true;
            }
		} else {
			GameVideoRound gameRound = new GameVideoRound();
			gameRound.over = true;
			gameRound.count = battleController.battleRound + 1;			 
			gameRound.winId = "1";
			gameRound.actions = new List<GameVideoAction>();
			
			gameRound.actions.Add(bean.gameReport);
			if (_gameVideo.proccess == null)
            {
				GameVideoProcess process = new GameVideoProcess();
				process.gameVideoRounds = new List<GameVideoRound>();
				_gameVideo.proccess = process;
			}

            if(_gameVideo.proccess.gameVideoRounds == null) {
                _gameVideo.proccess.gameVideoRounds = new List<GameVideoRound>();
            }

            _gameVideo.proccess.gameVideoRounds.Add(gameRound);          

            if (battleController != null)
                {
                    EnterBattleMode();                
                    instController.CheckNextRound();
                    GameDebuger.Log("GameReport Notify in Battle");
                }
            else
               {
                    GameDebuger.Log("GameReport Notify notin Battle");
               }
        }
	}

	/// <summary>
	/// Returns false without sending when commands is null; otherwise it sends with no callbacks
	/// and returns true whatever the server answers.
	/// </summary>
	public bool RequestSkillTarget(string commands )
	{
        if (commands == null)
            return false;
            
        GameDebuger.Log("RequestSkillTarget " + commands);
        
        
        GeneralRequest g = CommandService.skillTarget(gameID, BattleManager.Instance.NextGameRound, commands);
        ServiceRequestAction.requestServer(g, string.Empty, null, null);
        
		return true;
	}

	private void OnSkillTargetResponse(GeneralResponse e)
	{
		GameDebuger.Log("Request Skill Target\n" + e.GetType());
        RequestBattleStart();
        
    }

    private void OnSkillTargetError(ErrorResponse e)
    {
        GameDebuger.Log("OnSkillTargetError=" + e.message);
        RequestBattleStart();
    }

    /// <summary>
    /// The new lineups and commands are written to BattleChangeModel only on success; on failure
    /// the state returns to BATTLE_READY. The return value is always true.
    /// </summary>
    public bool RequestReplacePet(List<LineupPetDto> first, List<LineupPetDto> second, string commands)
    {
        GameDebuger.Log("RequestReplacePet:" + commands);
        

        GeneralRequest g = CommandService.replacePet(gameID, BattleManager.Instance.NextGameRound, commands);
        ServiceRequestAction.requestServer(g, I18nMessagesManager.gettext("换宠中"), (GeneralResponse e) => {
            BattleChangeModel.Instance.SetFirstLineUpList(first);
            BattleChangeModel.Instance.SetSecondLineUpList(second);
            BattleChangeModel.Instance.SetLineupInfoToList(commands);
            OnReplacePetSuccess(e);
        }, OnReplacePetFail);
        
        return true;
    }

    void HideChangePetBtn()
    {

        ProxyBattleChangeModule.Close();
    }

    void OnReplacePetSuccess(GeneralResponse e)
    {
        GameDebuger.Log("Pet Change Success. " + e.GetType());
        battleController.SetBattleStat(BattleController.BattleSceneStat.ON_PET_SWITCH);
    }

    void OnReplacePetFail(ErrorResponse e)
    {
        TipManager.AddRedTip(I18nMessagesManager.gettext("换宠失败 ") +e.message);
        GameDebuger.Log(I18nMessagesManager.gettext("换宠失败 ") +e.message);
        battleController.SetBattleStat(BattleController.BattleSceneStat.BATTLE_READY);
    }

	/// <summary>
	/// Picks the start service. Demo battles use ExampleService in plot mode and DemoService
	/// otherwise; PvpGameVideo uses PvpService; everything else uses PveService. In watch mode the
	/// request is built but never sent.
	/// </summary>
	public void RequestBattleStart()
	{
        GameDebuger.Log("RequestBattleStart");
        HideChangePetBtn();
        battleController.isInBattle = true;
		battleController.ResetStateBeforeBattle();
		battleController.RemoveSelectionTargetMark();

        GeneralRequest g ;
        if (isDemo)
        {
            if (WorldManager.GameStartPlotMode)
                g = ExampleService.start(gameID);
            else
                g = DemoService.start(gameID);
		}
        else if (IsPvPGameVideo ())
            g = PvpService.start (gameID);

        else
            g = PveService.start (gameID);

        if (!BattleManager.Instance.isWatchMode())
        {
            ServiceRequestAction.requestServer(g, string.Empty, OnGameStartResponse, OnGameStartError);
        }
    }

    private bool IsPvPGameVideo()
	{
        if (_gameVideo is PvpGameVideo)
        {
            return true;
        }
		return false;
	}

    private bool IsCrossPvpGameVideo()
    {
        if (_gameVideo is CrossPvpGameVideo)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the state and resumes AI management if it is on. The two listed error codes also
    /// clear the escape success state.
    /// </summary>
    private void OnGameStartError(ErrorResponse e)
    {
        battleController.ResetBattleStat();
        if (BattleController.isAIManagement)
        {
            battleController.StartAIManagement();
        }
        TipManager.AddRedTip(e.message);
        GameDebuger.Log("OnGameStartError=" + e.message);
        if (e.errorCode == 1063 || e.errorCode == 1064)
        {
            battleController.ResetEscapeSuccessState();
        }
    }

	/// <summary>
	/// For PvP no round is played here; only a waiting tip is shown. Other modes expect the
	/// response to be a round and play it at once.
	/// </summary>
	private void OnGameStartResponse(GeneralResponse e)
	{
        battleController.battleCommand.AddCommand(BattleCommand.Command.HIDE_BATTLE_PANEL);
        GameDebuger.Log("On Game Start");
		if(e==null)
			return;
        battleController.ReadyForBattle();
        if (IsPvPGameVideo())
		{
            TipManager.AddWhiteTip(I18nMessagesManager.gettext("等待对方开战准备"));
		} else {
			GameVideoRound bean = e as GameVideoRound;
			if(bean == null)
			{
				return;
			}
			instController.PlayGameRound(bean);
		}


    }


    void EnterBattleMode()
    {
        HideChangePetBtn();
        battleController.battleCommand.AddCommand(BattleCommand.Command.HIDE_BATTLE_PANEL);
        battleController.ReadyForBattle();
    }

    /// <summary>
    /// The local gameOverTimes count is raised before the request is sent, whatever its outcome.
    /// The request always goes through PveService.
    /// </summary>
    public void RequestBattleEnd()
    {
        PlayerModel.Instance.GetPlayer().gameOverTimes = PlayerModel.Instance.GetPlayer().gameOverTimes + 1;
        GeneralRequest g = PveService.over(_gameVideo.id);
        ServiceRequestAction.requestServer(g, "立即结束战斗", OnBattleEndResponse, OnBattleEndError);        
    }

    /// <summary>
    /// Keeps only the last draw action and the last report, with the draw first, then routes the
    /// round through ExcuteDto, so its count-zero rule also applies here.
    /// </summary>
    void OnBattleEndResponse(GeneralResponse response)
    {
        GameVideoRound gameRound = response as GameVideoRound;
        GameVideoAction drawAction = null;
        GameVideoAction reportAction = null;
        foreach(GameVideoAction action in gameRound.actions)
        {
            if(action is GameReport)
            {
                reportAction = action;
            }
            if(action is DrawAction)
            {
                drawAction = action;
            }
        }
        gameRound.actions.Clear();
        if(drawAction != null)
        {
            gameRound.actions.Add(drawAction);
        }
        if(reportAction != null)
        {
            gameRound.actions.Add(reportAction);
        }       
        ExcuteDto(gameRound);
        
    }
    void OnBattleEndError(ErrorResponse e)
    {
        GameDebuger.Log("战斗立即结束错误:" + e.message);
    }

    public void RequestWatchEnd()
    {
        GeneralRequest g = WatchGameService.leaveWatchGame();
        ServiceRequestAction.requestServer(g, "leaveWatchGame", OnLeaveWatchGameResponse, OnLeaveWatchGameError);
    }

    void OnLeaveWatchGameResponse(GeneralResponse response)
    {
        battleController.battleCommand.AddCommand(BattleCommand.Command.WATCH_EXIT);
    }

    /// <summary>
    /// On error the watch exit button is shown again so the player can retry.
    /// </summary>
    void OnLeaveWatchGameError(ErrorResponse e)
    {
        TipManager.AddRedTip("观战退出错误:" + e.message);
        GameDebuger.Log("观战退出错误:" + e.message);
        if (battleController.popupScript != null)
        {
            battleController.popupScript.AlwaysHideWacthEndButton = false;
            battleController.popupScript.ShowWatchBtn(true);
        }
    }
    
    /// <summary>
    /// Error path for flee requests; it resets the state, and the same two error codes clear the
    /// escape success state.
    /// </summary>
    private void onError(ErrorResponse e)
	{
		GameDebuger.Log("request error:"+e.message);
		TipManager.AddRedTip(e.message);
        battleController.ResetBattleStat();
		if (e.errorCode == 1063 || e.errorCode == 1064)
		{
			battleController.ResetEscapeSuccessState();
		}
	}

    /// <summary>
    /// Stops notifications before dropping the references, so no pushed round reaches a null
    /// controller.
    /// </summary>
    public void DestroyMe()
    {
        StopNotifyListener();
        battleController = null;
        instController = null;
        Destroy(this);
    }
}
