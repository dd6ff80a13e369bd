/*
 * Drives the cross-server PvP lobby screen. Open fills the player, stair, score, reward, ranking
 * and weekly-progress labels from a CrossLobby and starts a listener for CancelCrossSignupNotify.
 * The signup button goes through OnSignupCross, which sends a signup or a cancel request depending
 * on the shared _inSearch flag. That flag also makes Update spin the search rings and makes
 * OnCloseBtn refuse to close, while a repeating OnTime invoke drives the elapsed-search label.
 * CancelSignup and the cancel callback return the view to idle, and Quit stops the listener and
 * the timer before closing the view.
 */
using System.Collections.Generic;
using UnityEngine;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.cross.data;
using cn.gecko.broadcast;
using com.obrevel.xy.services;
using com.obrevel.xy.modules.player.data;

public class CrossPvpController : MonoBehaviour , IDtoListenerExcute
{
	/// <summary>
	/// Template loaded once in Awake and cloned for every stair row.
	/// </summary>
	private GameObject mStairCellPrefab;
	public UISprite headIcon;
	public UIPanel stairPanel;
	public UIGrid stairGrid;
	public UILabel nameLbl;
	public UILabel pvpLvLbl;
	public UILabel pvpScoreLbl;
	public UILabel pvpRewardLbl;
	public UILabel pvpRankingLbl;
	public UILabel wealthLbl;
	public UILabel tipsLbl;
	public GameObject signupBtn;
	public UILabel runTipsLbl;
	public GameObject tipsGroup;

	public UISprite outSide;
	public UISprite inSideB;
	public UISprite inSideW;
	public UILabel timelbl;

	public CrossPvpRankingController crossPvpRankingController;

	/// <summary>
	/// Lobby data from the last Open; OnShowStairPanel reads its stairId, so Open must run before
	/// the stair panel is shown.
	/// </summary>
	private CrossLobby _dto;
	/// <summary>
	/// True while a match search is running; it chooses signup or cancel in OnSignupCross, spins
	/// the rings in Update and keeps the view from closing.
	/// </summary>
	private bool _inSearch;
	private List<StairCell> _stairCells;

	/// <summary>
	/// Ring angle in degrees, kept between -360 and 0 by Update.
	/// </summary>
	private float _effectRotateZ = 0;
	
	/// <summary>
	/// Seconds spent searching, reset to 0 on entering the search and advanced by OnTime.
	/// </summary>
	private int time;

	void Awake()
	{
		mStairCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab ( "Prefabs/Module/CrossPvPModuel/StairCell" ) as GameObject;

	}

	void Update()
	{
		if(_inSearch)
		{
			// Turns 3 degrees per frame and wraps on reaching -360, e.g. -357 becomes -360 and is
			// then set to 0.
			_effectRotateZ -= 3;
			if(_effectRotateZ <= -360)
			{
				_effectRotateZ += 360;
			}

			// The outer ring gets the negated angle, so it turns opposite to the two inner
			// sprites.
			outSide.gameObject.transform.localRotation = Quaternion.Euler(0,0,-_effectRotateZ);
			inSideB.gameObject.transform.localRotation = Quaternion.Euler(0,0,_effectRotateZ);
			inSideW.gameObject.transform.localRotation = Quaternion.Euler(0,0,_effectRotateZ);
		}
	}

	private MultipleNotifyListener _listener;

	private void startNotifyListener()
	{
		// The null check keeps repeated Open calls from starting a second listener.
		if(_listener == null)
		{
			_listener = new MultipleNotifyListener();
			_listener.AddNotify(typeof(CancelCrossSignupNotify));
			_listener.Start(this);
		}
	}

	private void stopNotifyListener()
	{
		if(_listener != null)
		{
			_listener.Stop();
			// Cleared so a later Open can start a fresh listener.
			_listener = null;
		}
	}

	public void ExcuteDto(object notify)
	{
		if(notify is CancelCrossSignupNotify)
		{
			// Only acts during a search: the tip is shown and OnSignupCross, seeing _inSearch
			// true, sends a cancel request.
			if(_inSearch)
			{
				TipManager.AddRedTip(I18nMessagesManager.gettext("寻找对手出错,请重新尝试"));
				OnSignupCross();
			}
			return;
		}
	}

	public void Open(CrossLobby dto)
	{
		if(PlayerModel.Instance.GetPlayer().gender == 0)
		{
			// Gender 0 picks one head sprite, any other value picks the other.
			headIcon.spriteName = "nvzhu";
		}
		else
		{
			headIcon.spriteName = "nanzhu";
		}

		this._dto = dto;
		timelbl.text = string.Empty;

		_inSearch = false;

		runTipsLbl.text = string.Empty;

		NGUITools.SetActiveSelf(tipsGroup , true);

		PlayerModel.Instance.GetPlayer().stairId = this._dto.stairId;


		nameLbl.text = PlayerModel.Instance.GetPlayer().nickname + "  Lv" + PlayerModel.Instance.GetPlayer().grade.ToString();

		if(_dto.stair != null)
		{
			pvpLvLbl.text = _dto.stair.name;
		}else
		{
			pvpLvLbl.text = I18nMessagesManager.gettext("无云阶");
		}

		pvpScoreLbl.text = this._dto.score.ToString();

		// Reward lookup chain: the Score config keyed by the current score, then its first item
		// config, then that config's first count; any missing link or empty list shows "0".
		Score score = DataCache.getDtoByCls<Score>(this._dto.score);
		if(score != null && score.itemConfigId != null && score.itemConfigId.Count > 0)
		{
			ItemConfig ic = DataCache.getDtoByCls<ItemConfig>(score.itemConfigId[0]);
			if(ic != null && ic.itemCount != null && ic.itemCount.Count > 0)
			{
				pvpRewardLbl.text = ic.itemCount[0].ToString();
			}else
			{
				pvpRewardLbl.text = "0";
			}
		}else
		{
			pvpRewardLbl.text = "0";
		}

		// A localRank of 0 or less is shown as unranked text.
		if(this._dto.localRank > 0)
		{
			pvpRankingLbl.text = AppUtils.toText(I18nMessagesManager.gettext("第{}名"),this._dto.localRank.ToString());
		}else
		{
			pvpRankingLbl.text = I18nMessagesManager.gettext("未进入排名");
		}

		wealthLbl.text = PlayerModel.Instance.GetWealth().letter.ToString();


		if(dto.stair != null)
		{
			// Remaining games = minJoinCount - joinCount, e.g. a minimum of 10 with 7 played shows
			// 3; once the minimum is reached, the minimum itself is shown.
			if(dto.joinCount < dto.stair.minJoinCount)
			{
				tipsLbl.text = AppUtils.toText(I18nMessagesManager.gettext("再打[ffffff]{}[-]场,周日[ffffff]24:00[-]可获得大量凭虚笺"),(dto.stair.minJoinCount - dto.joinCount).ToString());
			}else
			{
				tipsLbl.text = AppUtils.toText(I18nMessagesManager.gettext("本周已打满[ffffff]{}[-]场,周日[ffffff]24:00[-]可获得大量凭虚笺"),dto.stair.minJoinCount.ToString());
			}
		}else
		{
			tipsLbl.text = string.Empty;
		}

		startNotifyListener();

		// When crossStatus is set, a search is already running, so the view enters the search
		// state at once instead of waiting for a tap.
		if(_dto.crossStatus)
		{
			_inSearch = true;
			runTipsLbl.text = I18nMessagesManager.gettext("点击按钮取消匹配");
			NGUITools.SetActiveSelf(tipsGroup , false);
			// Ticks OnTime every second until CancelInvoke runs in CancelSignup, in the cancel
			// callback or in Quit.
			InvokeRepeating("OnTime",0,1);
			time = 0;
			timelbl.text = I18nMessagesManager.gettext("匹配中 00:00");
		}
	}

	private void OnSignupCross()
	{
		if(!_inSearch)
		{
			// Turning the collider off blocks repeated taps while the request is pending; both
			// callbacks turn it back on.
			signupBtn.GetComponentInChildren<BoxCollider>().enabled = false;
			ServiceRequestAction.requestServer(CrossService.signup(), I18nMessagesManager.gettext("玩家报名"),

				delegate(GeneralResponse e)
				{
					signupBtn.GetComponentInChildren<BoxCollider>().enabled = true;

					// A battle video reply closes both modules and plays that battle instead of
					// starting a search.
					if(e is CrossPvpGameVideo)
					{
						TipManager.AddGreenTip(I18nMessagesManager.gettext("重新进入跨服战斗"));
						ProxyMainModule.Close();
						CrossLobbyUIInfoModel.Instance.showTipMark = false;
						ProxyCrossPvPModuel.Close(false);
						BattleManager.Instance.ForcePlayBattle(e as CrossPvpGameVideo);
					}else
					{
						_inSearch = true;
						runTipsLbl.text = I18nMessagesManager.gettext("点击按钮取消匹配");
						NGUITools.SetActiveSelf(tipsGroup , false);
						InvokeRepeating("OnTime",0,1);
						time = 0;
						timelbl.text = I18nMessagesManager.gettext("匹配中 00:00");
					}
				}
				,

				delegate(ErrorResponse errorResponse)
				{
					signupBtn.GetComponentInChildren<BoxCollider>().enabled = true;

					TipManager.AddRedTip(errorResponse.message);
					// Besides showing the message, error code 19 puts the view into the search
					// state just as a normal signup reply does.
					if(errorResponse.errorCode == 19){
						_inSearch = true;
						runTipsLbl.text = I18nMessagesManager.gettext("点击按钮取消匹配");
						NGUITools.SetActiveSelf(tipsGroup , false);
						InvokeRepeating("OnTime",0,1);
						time = 0;
						timelbl.text = I18nMessagesManager.gettext("匹配中 00:00");
					}
				}
			);
		}else
		{
			signupBtn.GetComponentInChildren<BoxCollider>().enabled = false;
			ServiceRequestAction.requestServer(CrossService.cancel(), I18nMessagesManager.gettext("取消报名"),
			                                   
				delegate(GeneralResponse e)
				{
					// A successful cancel returns to the idle state with the same steps as
					// CancelSignup.
					CancelInvoke("OnTime");
					timelbl.text = string.Empty;
					_inSearch = false;
					runTipsLbl.text = string.Empty;
					NGUITools.SetActiveSelf(tipsGroup , true);
					signupBtn.GetComponentInChildren<BoxCollider>().enabled = true;
				}
				,
				delegate(ErrorResponse errorResponse)
				{
					// On failure the search state is kept and only the button is enabled again.
					TipManager.AddRedTip(errorResponse.message);
					signupBtn.GetComponentInChildren<BoxCollider>().enabled = true;
				}
			);
		}
	}
	
	void OnShowStairPanel()
	{
		NGUITools.SetActiveSelf(stairPanel.gameObject , true);

		List<Stair> stairdtos = DataCache.getArrayByCls<Stair>();
		// Rows are built from all Stair configs only on the first opening; later openings just
		// move the highlight to the current stairId, so the row count stays as first built.
		if(_stairCells == null)
		{
			_stairCells = new List<StairCell>();
			for(int i=0;i<stairdtos.Count;i++)
			{
				GameObject go = NGUITools.AddChild(stairGrid.gameObject , mStairCellPrefab);
				StairCell cell = go.GetComponentInChildren<StairCell>();
				cell.SetData(stairdtos[i]);
				cell.SetSelect(_dto.stairId);
				_stairCells.Add(cell);
			}
		}else
		{
			for(int i=0;i<_stairCells.Count;i++)
			{
				_stairCells[i].SetSelect(_dto.stairId);
			}
		}
	}

	void OnCloseStairPanel()
	{
		NGUITools.SetActiveSelf(stairPanel.gameObject , false);
	}

	void OnRankingBtn()
	{
		crossPvpRankingController.Show();
	}
	
	void OnTime()
	{
		time ++;
		timelbl.text = I18nMessagesManager.gettext("匹配中 ") + DateUtil.getTimeString(time , false);
	}

	private void OnCloseBtn()
	{
		// Closing is refused while a search runs; the player must cancel first.
		if(_inSearch)
		{
			TipManager.AddRedTip(I18nMessagesManager.gettext("需要取消匹配才能关闭界面"));
			return;
		}
		Quit(true);
	}

	/// <summary>
	/// Resets to idle locally without contacting the server, unlike the cancel branch of
	/// OnSignupCross.
	/// </summary>
	public void CancelSignup()
	{
		signupBtn.GetComponentInChildren<BoxCollider>().enabled = true;
		CancelInvoke("OnTime");
		timelbl.text = string.Empty;
		_inSearch = false;
		runTipsLbl.text = string.Empty;
		NGUITools.SetActiveSelf(tipsGroup , true);
	}

	public void Quit(bool needOpenMainModule = true)
	{
		// The listener and the timer are stopped first so that neither keeps firing into the
		// closed view.
		stopNotifyListener();
		CancelInvoke("OnTime");
		timelbl.text = string.Empty;
		// needOpenMainModule is passed straight to CloseView; OnCloseBtn passes true.
		ProxyCrossPvPModuel.CloseView(needOpenMainModule);
	}

	void OnShowHelp()
	{
		AppUtils.ShowHelpWindow(23, 0);
	}

	void OnShopBtn()
	{
		ProxyShopModule.Open(110240 , -23);
	}
}
