/*
 * Runs the right-hand battle HUD: the countdown label, the participant count and the action button
 * with its blocking box. Awake resets the in-action flag, subscribes to player list updates and
 * starts OnTime once a second. Destroy undoes the subscription and the repeating call. OnTime
 * counts down the model's remainTime and relive cooldown in place. ShowActionBtn records the
 * action type that OnActionBtn and OnActionBox use later.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

	public class GuildBattleRightController : MonoBehaviour
	{
		public UILabel expirelbl;
		public UILabel numberLbl;
		public UIButton actionBtn;
		public GameObject actionBox;
		
		/// <summary>
		/// 0 means no action button is shown. Values 1–3 choose its label, the quit flow in
		/// OnActionBtn and the tip in OnActionBox.
		/// </summary>
		private int _actionType;
		public GuildBattleRightController ()
		{
			
		}
		void Awake()
		{
			GuildBattleModel.Instance.IsInAction = false;
			numberLbl.text = "参加人数:"+ WorldManager.Instance.getWorldModel().GetPlayers().Count;
			HideActionBtn();
			WorldManager.Instance.getWorldModel().OnPlayerListUpdate += OnPlayerListUpdate;
			InvokeRepeating("OnTime",0f,1f);
		}
		void OnTime()
		{
			// A negative remainTime skips the whole countdown block.
			int time = GuildBattleModel.Instance.remainTime;
			// At 0 the label shows "准备开始" or "活动结束" instead of a time.
			if(time >= 0){
				if(time > 0){
					expirelbl.text = DateUtil.getTimeString(time,true);
					// During READY the action box stays shown, so a tap on it gives the
					// not-started tip. In other states it is hidden only when no action type is
					// set.
					if(GuildBattleModel.Instance.state == (int)GuildBattleModel.eGuildBattleState.READY)
					{
						actionBox.SetActive(true);
					}else{
						if(_actionType == 0)
						{
							actionBox.SetActive(false);
						}
					}
				}else{
					if(GuildBattleModel.Instance.state == (int)GuildBattleModel.eGuildBattleState.READY){
						expirelbl.text = "准备开始";
					}else{
						expirelbl.text = "活动结束";
					}
				}
				// The model value drops by one each tick and stops at 0. A remainTime of 3 shows
				// 3, 2 and 1, then stays at 0 with the ready or end text.
				--GuildBattleModel.Instance.remainTime;
				if(GuildBattleModel.Instance.remainTime <0)
				{
					GuildBattleModel.Instance.remainTime = 0;
				}
			}
			
			
			// While the relive cooldown runs, the box is shown and reliveCd drops by one each
			// tick. With reliveCd 2, the box is hidden on the second tick.
			if(GuildBattleModel.Instance.playerInfo != null && GuildBattleModel.Instance.playerInfo.reliveCd > 0)
			{
				actionBox.SetActive(true);
				--GuildBattleModel.Instance.playerInfo.reliveCd;
				if(GuildBattleModel.Instance.playerInfo.reliveCd <= 0)
				{
					GuildBattleModel.Instance.playerInfo.reliveCd = 0;
					 actionBox.SetActive(false);
				}
			}
		}
		public void SetData()
		{
			
		}
		void OnPlayerListUpdate()
		{
			numberLbl.text = "参加人数:"+ WorldManager.Instance.getWorldModel().GetPlayers().Count;
		}
		
		public void Destroy()
		{
			// Leaving action through SetInAction also brings back the joystick.
			if(GuildBattleModel.Instance.IsInAction == true)
			{
				GuildBattleModel.Instance.SetInAction(false);
			}
			CancelInvoke();
			WorldManager.Instance.getWorldModel().OnPlayerListUpdate -= OnPlayerListUpdate;
		}
		void OnLeaveBtn()
		{
			// The quit request is sent only after the player confirms, and its reply is not
			// handled here.
			WindowManager.openConfirmWindowUserDefault("您确定要退出帮会战吗？","退出",delegate() {
				ServiceRequestAction.requestServer(GuildBattleService.quit(),"离开",delegate(GeneralResponse e) {
					
				});
			});
		}
		
		void OnGuildRankBtn()
		{
			ProxyGuildModule.OpenGuildBattleRank();
		}
		
		public void ShowActionBtn(int type)
		{
			NGUITools.SetActiveSelf(actionBtn.gameObject,true);
			actionBox.SetActive(true);
			_actionType = type;
			if(type == 1)
			{
				actionBtn.GetComponentInChildren<UILabel>().text = "退出采集";
			}else if(type == 2){
				actionBtn.GetComponentInChildren<UILabel>().text = "退出守护";
			}else if(type == 3){
				actionBtn.GetComponentInChildren<UILabel>().text = "退出守关";
			}
		}
		public void HideActionBtn()
		{
			NGUITools.SetActiveSelf(actionBtn.gameObject,false);
			actionBox.SetActive(false);
			_actionType = 0;
		}
		
		/// <summary>
		/// Type 1 asks for confirmation first, while types 2 and 3 leave at once. Each first closes
		/// its option window, then clears the in-action flag when the server answers.
		/// </summary>
		void OnActionBtn()
		{
		
			if(_actionType == 1)
			{
				ProxyGuildModule.CloseGuildBattleResourceCollectOpt();
				WindowManager.openConfirmWindowUserDefault("是否确认退出采集?","退出",delegate() {
					ServiceRequestAction.requestServer(GuildBattleService.leaveQueue(),"离开采集/防守队列",delegate(GeneralResponse e) {
						GuildBattleModel.Instance.SetInAction(false);
					});
				},"取消");
			}else if(_actionType == 2)
			{
				ProxyGuildModule.CloseGuildBattleResourceCollectOpt();
				ServiceRequestAction.requestServer(GuildBattleService.leaveQueue(),"离开采集/防守队列",delegate(GeneralResponse e) {
					GuildBattleModel.Instance.SetInAction(false);
				});
			}else if(_actionType == 3)
			{
				ProxyGuildModule.CloseGuildBattleGateOpt();
				ServiceRequestAction.requestServer(GuildBattleService.leaveQueue(),"离开采集/防守队列",delegate(GeneralResponse e) {
					GuildBattleModel.Instance.SetInAction(false);
				});
			}
		}
		/// <summary>
		/// The checks run in a fixed order: READY state first, then relive cooldown, then the
		/// current action. Only the first matching tip is shown per tap.
		/// </summary>
		void OnActionBox()
		{
			if(GuildBattleModel.Instance.state == (int)GuildBattleModel.eGuildBattleState.READY)
			{
				TipManager.AddRedTip("帮战开始后才可以行动");
				return;
			}
			if(GuildBattleModel.Instance.playerInfo != null && GuildBattleModel.Instance.playerInfo.reliveCd > 0)
			{
				TipManager.AddRedTip("腿脚酸软，全身无力，暂时无法行动");
				return ;
			}
			if(_actionType == 1)
			{
				TipManager.AddRedTip("当前正在采集中，无法分心");
			}else if(_actionType == 2)
			{
				TipManager.AddRedTip("当前正在保护队列中，无法分心");
			}else if(_actionType == 3)
			{
				TipManager.AddRedTip("当前正在守关队列中，无法分心");
			}
		}
		void OnEnable()
		{
			// On re-enable, the box is hidden only when no action is set and no relive cooldown is
			// running.
			if(_actionType == 0 && (GuildBattleModel.Instance.playerInfo == null || GuildBattleModel.Instance.playerInfo.reliveCd == 0))
			{
				actionBox.SetActive(false);
			}
		}
	}
