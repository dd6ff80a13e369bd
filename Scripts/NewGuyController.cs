/*
 * Shows the newcomer benefit panel from a NewGuyBenefitDto: the remaining time plus a stamina
 * claim and a gold claim, each with its cooldown or claim state. Show stores the DTO, redraws it
 * and starts a one-second timer that redraws until the point cooldown, gold cooldown and remaining
 * time are all zero. Redraws adjust the DTO in place and enable each button's collider and effect
 * only when its claim is available. A successful claim stores the server's DTO on PlayerModel,
 * passes it back through Show and plays a flying effect towards the main UI label.
 */
using UnityEngine;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

public class NewGuyController : MonoBehaviour
{

	public UILabel remainTimeLabel;
	public UILabel pointCdLabel;
	public UILabel goldCdLabel;

	public UIButton pointBtn;
	public UIButton goldBtn;

	public GameObject effPoint;
	public GameObject effGold;

	private NewGuyBenefitDto _dto;

	private MonoTimer _timer;

	void Start()
	{
	}

	void OnDestroy()
	{
		stopTimer();
	}

	public void Show(NewGuyBenefitDto dto)
	{
		_dto = dto;
		showInfo();
		startTimer();
	}

	private void startTimer()
	{
		// The null check lets repeated Show calls reuse the running timer instead of creating
		// another.
		if (_timer == null)
		{
			_timer = TimerManager.GetTimer("NewGuyController");
			_timer.Setup2Time(1.0f, onTimer);
			_timer.Play();
		}
	}

	private void stopTimer()
	{
		if (_timer != null)
		{
			// Stops the timer, detaches onTimer and hands it back to TimerManager, then clears the
			// field so a later Show can start a fresh one.
			_timer.Stop();
			_timer.RemoveHandler(onTimer);
			TimerManager.RemoveTimer(_timer);
			_timer = null;
		}
	}

	public void onTimer()
	{
		showInfo();
		// showInfo runs first because it can zero pointCd or a non-positive goldCd, which is what
		// lets this stop check pass.
		if (_dto.pointCd == 0 && _dto.goldCd == 0 && _dto.remainTime == 0)
		{
			stopTimer();
		}
	}

	private void showInfo()
	{
		// Clamps a negative remaining time so the label never shows a negative duration.
		if (_dto.remainTime < 0) _dto.remainTime = 0;
		remainTimeLabel.text = AppUtils.toText(I18nMessagesManager.gettext("剩余时间[6BFF5C]{}[-]"), DateUtil.getVipTime(_dto.remainTime));
		if (_dto.pointCd > 0)
		{
			setBtnBoxEnabled(pointBtn, false, effPoint);
			if (_dto.remainPointTimes > 0)
			{
				pointCdLabel.text = DateUtil.getTimeString(_dto.pointCd);
			}
			else
			{
				// A pending cooldown with no claims left is zeroed so onTimer's stop check can
				// pass.
				_dto.pointCd = 0;
				pointCdLabel.text = I18nMessagesManager.gettext("领取完毕");
			}
		}
		else
		{
			_dto.pointCd = 0;
			if(_dto.remainPointTimes>0)
			{
				pointCdLabel.text = AppUtils.toText(I18nMessagesManager.gettext("还可以领取[FFC731]{}[-]次"), _dto.remainPointTimes.ToString());	
				// The stamina button is enabled here because claims remain and no cooldown
				// runs, so OnPointBtn is reachable.
				bool enableBtn = true;		//是否按钮可以点击

				setBtnBoxEnabled(pointBtn, enableBtn, effPoint);
			}
			else
			{
				pointCdLabel.text = I18nMessagesManager.gettext("领取完毕");
				setBtnBoxEnabled(pointBtn, false, effPoint);
			}
		}
		if (_dto.goldCd > 0)
		{
			setBtnBoxEnabled(goldBtn, false, effGold);
			// goldTimes at or below maxGoldTimes still allows a claim; with a maximum of 7, a
			// count of 7 shows the next amount and 8 shows 领取完毕.
			if (_dto.goldTimes <= _dto.maxGoldTimes)
			{
				// When a configured amount exists, tomorrow's gold is shown in place of the
				// countdown.
				if (_dto.goldTimesConfig != null)
				{
					goldCdLabel.text = AppUtils.toText(I18nMessagesManager.gettext("明天领取[FFC731]{}[-]元宝"), _dto.goldTimesConfig.gold.ToString());
				}
				else
				{
					goldCdLabel.text = DateUtil.getTimeString(_dto.goldCd);
				}
			}
			else
			{
				goldCdLabel.text = I18nMessagesManager.gettext("领取完毕");
			}
		}
		else
		{
			_dto.goldCd = 0;
			if (_dto.goldTimes <= _dto.maxGoldTimes)
			{
				if (_dto.goldTimesConfig != null)
				{
					goldCdLabel.text = AppUtils.toText(I18nMessagesManager.gettext("点击领取[FFC731]{}[-]元宝"), _dto.goldTimesConfig.gold.ToString());
				}
				else
				{
					goldCdLabel.text = I18nMessagesManager.gettext("点击领取[无数据]元宝");
				}
				setBtnBoxEnabled(goldBtn, true, effGold);
			}
			else
			{
				goldCdLabel.text = I18nMessagesManager.gettext("领取完毕");
				setBtnBoxEnabled(goldBtn, false, effGold);
			}
		}
	}

	private void setBtnBoxEnabled(UIButton btn, bool enabled, GameObject eff)
	{
		// Each button needs a BoxCollider. The collider and colour change only on a real state
		// change, so ticks don't call UpdateColor again, while the effect object follows the state
		// on every call.
		if (btn.GetComponent<BoxCollider>().enabled != enabled)
		{
			btn.GetComponent<BoxCollider>().enabled = enabled;
			btn.UpdateColor(enabled);
		}
		if (eff != null)
		{
			eff.SetActive(enabled);
		}
	}

	void OnPointBtn()
	{
		// Repeats the conditions showInfo uses to enable the button, so a click that arrives late
		// sends no request.
		if (_dto.pointCd == 0 && _dto.remainPointTimes > 0)
		{
			ServiceRequestAction.requestServer(NewGuyService.receivePoint(), I18nMessagesManager.gettext("领取体力"), (GeneralResponse e) =>
			{
				NewGuyBenefitDto dto = e as NewGuyBenefitDto;
				// The server's DTO replaces the cached one, and Show redraws it while keeping the
				// existing timer.
				PlayerModel.Instance.setNewGuyBenefitDto(dto);
				Show(dto);
				string effectPath = "Common/Eff_game/Eff_game_StarTrail_01";
				// The effect flies from the button to the main UI's PointLabel, and the empty
				// receivePoint method is handed to PlayAndMoveEff.
				ProxyPlayEffectModule.PlayAndMoveEff(effectPath,receivePoint,pointBtn.gameObject.transform.position, UIManager.Instance.GetMainUIObj().GetComponent<PlayerInfoPaneController>().PointLabel.gameObject.transform.position);
			});
		}
	}
	private void receivePoint()
	{
	}

	void OnGoldBtn()
	{
		if (_dto.goldCd == 0 && _dto.goldTimes <= _dto.maxGoldTimes)
		{
			ServiceRequestAction.requestServer(NewGuyService.receiveGold(), I18nMessagesManager.gettext("领取元宝"), (GeneralResponse e) =>
			{
				NewGuyBenefitDto dto = e as NewGuyBenefitDto;
				PlayerModel.Instance.setNewGuyBenefitDto(dto);
				Show(dto);
				string effectPath = "Common/Eff_game/Eff_game_StarTrail_01";
				ProxyPlayEffectModule.PlayAndMoveEff(effectPath, receiveGold,goldBtn.gameObject.transform.position, UIManager.Instance.GetMainUIObj().GetComponent<PlayerInfoPaneController>().GoldLabel.gameObject.transform.position); 

			});
		}
	}
	private void receiveGold()
	{
	}

	void OnClose()
	{
		ProxyNewGuyModule.Close();
	}

}
