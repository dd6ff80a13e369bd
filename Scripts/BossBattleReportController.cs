/*
 * Shows the boss-fight result for the current player: damage dealt, the count of item 2 as a
 * reward, and the first buff gained. It closes itself after a five-second countdown. setData finds
 * the player's BossActivityPlayerGameReport and stores it in _playerGameReport, and SetBuffData
 * reads that field, so it depends on setData having found a match. Closing, by timer or by button,
 * stops the timer before tearing down the module and the battle.
 */
using UnityEngine;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.player.dto;

public class BossBattleReportController : MonoBehaviour {
    public UISprite resultSprite;

    public UIButton exitBtn;

    public UILabel exitBtnlbl;


    public SNSShareController SNSShare;


    public UILabel DamageLabel;

    public UILabel RewardLabel;

    public GameObject damageGroup;

    public GameObject buffGroup;

    public UILabel effectLabel;

    private BattleCommand.Command _battleResult;

    private MonoTimer _timer;

    private int _closeTimer;
    private com.obrevel.xy.modules.game.dto.BossActivityPlayerGameReport _playerGameReport;

    void Start()
    {
    }

    void Update()
    {
    }

    public void setData(GameReport dto, BattleCommand.Command battleResult, GameVideo gameVideo)
    {
        //不让分享 
        SNSShare.SetVisible(false);
        Camera _camera = null;
        if (WindowManager.isToolUse == true)
        {
            _camera = GameObject.Find("PreviewCamera").camera;
        }
        else
        {
            _camera = LayerManager.Instance.getUICamera();
        }

        UIAnchor uia = SNSShare.GetComponent<UIAnchor>();
        if (uia != null)
        {
            uia.uiCamera = _camera;
        }

        this._battleResult = battleResult;
        if (this._battleResult == BattleCommand.Command.BATTLE_WIN)
        {
            this.resultSprite.spriteName = "BattleSuccess";
        }
        else
        {
            this.resultSprite.spriteName = "BattleEnd";
        }

        // With no report the result sprite is set but no timer starts, so the window only closes
        // through the button.
        if (dto == null)
        {
            return;
        }

        // Assumes dto.reports includes the current player; the loop stops at the first id match.
        foreach (BossActivityPlayerGameReport report in dto.reports)
        {
            if (report.playerDto.id == PlayerModel.Instance.GetPlayer().id)
            {
                _playerGameReport = report;
                break;
            }
        }


        // Zero damage hides the damage row.
        damageGroup.SetActive(_playerGameReport.damage != 0);

        DamageLabel.text = _playerGameReport.damage.ToString();


        if (_playerGameReport.items != null)
        {
            foreach (ItemDto item in _playerGameReport.items)
            {
                if (item.itemId == 2)
                {
                    RewardLabel.text = "+" + item.itemCount;
                    break;
                }
            }
        }
        SetBuffData();


        startTimer();
    }

    public void SetBuffData()
    {
        //包含buff

        if (_playerGameReport.buffs != null && _playerGameReport.buffs.Count > 0)
        {

            // When the player's first stored buff already has a size of 10 or more, only the text
            // changes and buffGroup is left as it was.
            if (BossModel.Instance.activityInfo.playerInfo.buffs != null && BossModel.Instance.activityInfo.playerInfo.buffs.Count > 0 && BossModel.Instance.activityInfo.playerInfo.buffs[0].size >= 10)
            {
                effectLabel.text = "状态已满".gettext();
            }
            else
            {
                buffGroup.SetActive(true);
                if (_playerGameReport.buffs[0].buff != null)
                {
                    // buffValue is divided by 100 for display, so 1500 reads as "15%". Only the
                    // first buff is shown, by name, or by id when the buff data is missing.
                    effectLabel.text = _playerGameReport.buffs[0].buff.name + ": " + _playerGameReport.buffs[0].buffValue / 100 + "%";
                }
                else
                {
                    effectLabel.text = _playerGameReport.buffs[0].buffId + ": " + _playerGameReport.buffs[0].buffValue / 100 + "%";
                }

            }
        }
        else
        {
            buffGroup.SetActive(false);
        }
    }

    private void startTimer()
    {

        if (this._timer == null)
        {
            // The countdown starts at 5, so the label reads 确定(5) and the report closes on the
            // fifth one-second tick. The null check keeps repeated calls from creating a second
            // timer.
            this._closeTimer = 5;

            this.exitBtnlbl.text = AppUtils.toText("确定({})".gettext(), _closeTimer.ToString());

            //开启定时器
            this._timer = TimerManager.GetTimer("BattleReportController");
            this._timer.Setup2Time(1.0f, new MonoTimer.MonoTimeEventHandler(this.onTimer));
            this._timer.Play();
        }
    }

    public void onTimer()
    {
        this._closeTimer--;
        if (this._closeTimer <= 0)
        {
            this._closeTimer = 0;
            OnClose();
        }
        // This runs even after OnClose, leaving the label at 确定(0).
        this.exitBtnlbl.text = AppUtils.toText("确定({})".gettext(), _closeTimer.ToString());
    }

    public void StopTimer()
    {
        if (this._timer != null)
        {
            this._timer.Stop();
            // Both the handler and the timer are removed and the field is cleared, so startTimer
            // can create a fresh timer later.
            this._timer.RemoveHandler(new MonoTimer.MonoTimeEventHandler(this.onTimer));
            TimerManager.RemoveTimer(this._timer);
            this._timer = null;
        }

    }

    public void OnClose()
    {
        this.CloseReport();
    }


    private void CloseReport(com.obrevel.xy.modules.scene.dto.SceneDto dto = null)
    {
        // The timer stops first so no tick fires into a closed report.
        this.StopTimer();

        ProxyBattleReportModule.CloseBoss();

        //关闭 战报界面 
        BattleManager.Instance.BattleDestroy(this._battleResult, dto);
    }
}
