using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.scene.dto;

/// <summary>
/// Starts and ends battles. A battle is one video at a time: PlayBattle builds the battle field
/// under the battle layer (the network handler on the layer, the "BattleController" object and the
/// scene initializer), switches the UI to battle mode and hands the video over; BattleDestroy takes
/// it all down again once the report is closed and returns to the world.
/// </summary>
public class BattleManager
{
    private const string BATTLE_UI = "Prefabs/BattleUIPrefab/BattleSceneUIPrefab";
    /// <summary>After a lost battle the wild monsters cannot be challenged for this many seconds.</summary>
    private const float FORBID_TIME_AFTER_LOST = 30f;

    private static readonly BattleManager instance = new BattleManager();

    public static BattleManager Instance
    {
        get { return instance; }
    }

    /// <summary>A video that arrived while another battle was on screen, played when the world is back.</summary>
    public GameVideo tempGameVideo;

    private GameVideo _gameVideo;
    private bool _isPlaying;
    private bool _isWatch;
    private GameObject _battleScene;
    private BattleController _battleController;
    private BattleNetworkHandler _networkHandler;
    private List<LineupPetDto> _firstLineup;
    private List<LineupPetDto> _secondLineup;
    private DrawResult _drawResult;
    private bool _needShowEquip;
    private float _forbidBattleUntil = -1f;
    private CameraConfigInfo _origCameraConfigInfo;

    private BattleManager()
    {
    }

    public static bool IsBattlePlaying()
    {
        return instance._isPlaying;
    }

    /// <summary>
    /// Plays the video unless a battle is already on screen (then it is ignored: use
    /// ForcePlayBattle to replace it).
    /// </summary>
    public void PlayBattle(GameVideo gameVideo, bool demo = false, bool isWatch = false, string watchPlayerId = "")
    {
        if (gameVideo == null || _isPlaying)
            return;
        _gameVideo = gameVideo;
        _isPlaying = true;
        _isWatch = isWatch;
        _drawResult = null;

        UIManager.Instance.EnterBattleMode();

        GameObject battleLayer = LayerManager.Instance.getBattleLayer();
        _networkHandler = battleLayer.GetComponent<BattleNetworkHandler>();
        if (_networkHandler == null)
        {
            _networkHandler = battleLayer.AddComponent<BattleNetworkHandler>();
        }
        _battleScene = new GameObject("BattleScene");
        _battleScene.transform.parent = battleLayer.transform;
        GameObject controllerObject = new GameObject("BattleController");
        controllerObject.transform.parent = _battleScene.transform;
        _battleController = controllerObject.AddComponent<BattleController>();
        BattleSceneInitializer initializer = _battleScene.AddComponent<BattleSceneInitializer>();

        _networkHandler.SetGameVideo(gameVideo, demo, isWatch, watchPlayerId);
        _networkHandler.StartNotifyListener();
        initializer.Initialize(gameVideo, demo);
    }

    /// <summary>Plays the video at once, ending any battle on screen without its report.</summary>
    public void ForcePlayBattle(GameVideo gameVideo)
    {
        if (_isPlaying)
        {
            ForceDestroy();
        }
        PlayBattle(gameVideo);
    }

    /// <summary>
    /// A video sent again for the battle going on (after a reconnect) adds its rounds to it; with
    /// no battle on screen it is played from the start.
    /// </summary>
    public void ResetBattle(GameVideo gameVideo)
    {
        if (_isPlaying && _networkHandler != null && _gameVideo != null && gameVideo != null && _gameVideo.id == gameVideo.id)
        {
            _networkHandler.ResetGameVideo(gameVideo);
            return;
        }
        ForcePlayBattle(gameVideo);
    }

    public GameVideo GetCurrentGameVideo()
    {
        return _gameVideo;
    }

    public BattleController GetBattleController()
    {
        return _battleController;
    }

    public bool isWatchMode()
    {
        return _isPlaying && _isWatch;
    }

    /// <summary>The round the next command is for: the one after the round last played.</summary>
    public int NextGameRound
    {
        get { return _battleController != null ? _battleController.battleRound + 1 : 1; }
    }

    public void SetupBattleLineupData(List<LineupPetDto> first, List<LineupPetDto> second)
    {
        _firstLineup = first;
        _secondLineup = second;
    }

    public void SetDrawResult(DrawResult drawResult)
    {
        _drawResult = drawResult;
    }

    /// <summary>Asks for the equipment screen once the battle is gone (read back by the world).</summary>
    public void NeedShowEquip(bool need)
    {
        _needShowEquip = need;
    }

    public bool IsNeedShowEquip()
    {
        return _needShowEquip;
    }

    public bool IsForbidBattle()
    {
        return Time.realtimeSinceStartup < _forbidBattleUntil;
    }

    public void ClearnOrigCameraConfigInfo()
    {
        _origCameraConfigInfo = null;
    }

    public string GetBattleInfo()
    {
        if (!_isPlaying || _gameVideo == null)
            return "battle:none";
        return "battle:" + _gameVideo.id + " round:" + (_battleController != null ? _battleController.battleRound : 0)
            + (_isWatch ? " watch" : string.Empty);
    }

    /// <summary>
    /// Ends the battle after its report: a lost battle keeps the pets from fighting wild monsters
    /// for a while; with a scene (a revive elsewhere) the world enters that scene.
    /// </summary>
    public void BattleDestroy(BattleCommand.Command command, SceneDto dto = null)
    {
        if (!_isPlaying)
            return;
        if (command == BattleCommand.Command.BATTLE_LOST)
        {
            _forbidBattleUntil = Time.realtimeSinceStartup + FORBID_TIME_AFTER_LOST;
        }
        DestroyBattleScene();
        if (dto != null)
        {
            UIManager.Instance.ExitBattleMode(false);
            WorldManager.Instance.EnterWithSceneDto(dto);
        }
        else
        {
            UIManager.Instance.ExitBattleMode();
        }
    }

    /// <summary>Ends the battle at once (the server dropped the game), closing any report.</summary>
    public void ForceDestroy()
    {
        if (!_isPlaying)
            return;
        ProxyBattleReportModule.Close();
        DestroyBattleScene();
        UIManager.Instance.ExitBattleMode();
    }

    private void DestroyBattleScene()
    {
        if (_networkHandler != null)
        {
            _networkHandler.DestroyMe();
            _networkHandler = null;
        }
        if (_battleScene != null)
        {
            Object.Destroy(_battleScene);
            _battleScene = null;
        }
        _battleController = null;
        ModuleManager.Instance.CloseModule(BATTLE_UI);
        _isPlaying = false;
        _isWatch = false;
    }
}
