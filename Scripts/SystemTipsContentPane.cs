/*
 * Panel of switches for three player options kept on the server and one local auto-battle flag.
 * Start reads the options from the player config DTO and the flag from SystemSetting. Clicks on
 * the server-backed switches change only the switch; Destroy compares each switch with the DTO,
 * sends one request per changed option, updates the DTO in that request's callback, and then
 * destroys the panel.
 */
using UnityEngine;

public class SystemTipsContentPane : BaseTabContentView {
		
		public SwitchBtn challengeSwitchBtn;	//战斗申请开关
		public SwitchBtn learnSwitchBtn;		//切磋申请开关
		public SwitchBtn surrenderSwitchBtn;
		public SwitchBtn autoBattleSwitchBtn;
	
		// Use this for initialization
		void Start () {
				challengeSwitchBtn.setState(PlayerModel.Instance.getPlayerConfigDto().challengeInviteEnable);
				learnSwitchBtn.setState(PlayerModel.Instance.getPlayerConfigDto().pvpInviteEnable);
				surrenderSwitchBtn.setState(PlayerModel.Instance.getPlayerConfigDto().surrenderMonster);
				autoBattleSwitchBtn.setState(SystemSetting.AutoBattle);
		}
	
		// Update is called once per frame
		void Update () {
	
		}

		public void OnSkill() {
				challengeSwitchBtn.changeState();
		}

		public void OnLearn() {
				learnSwitchBtn.changeState();
		}

		public void OnSurrender() {
				surrenderSwitchBtn.changeState();;
		}

		public void OnAotuBattle() {
				autoBattleSwitchBtn.changeState();
				// Flips the setting itself rather than copying the switch, so the two agree only
				// because Start set the switch from this same value.
				SystemSetting.AutoBattle = !SystemSetting.AutoBattle;
		}

		public override void Destroy() {
				// A switch toggled twice ends equal to the DTO and sends no request.
				if (challengeSwitchBtn.isOpen() != PlayerModel.Instance.getPlayerConfigDto().challengeInviteEnable) {
						ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerConfigService.challengeInviteEnable(challengeSwitchBtn.isOpen()), "", (e) => {
								PlayerModel.Instance.getPlayerConfigDto().challengeInviteEnable = challengeSwitchBtn.isOpen();
								return;
						});
				}
				//切磋开关
				if (learnSwitchBtn.isOpen() != PlayerModel.Instance.getPlayerConfigDto().pvpInviteEnable) {
						ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerConfigService.pvpInviteEnable(learnSwitchBtn.isOpen()), "", (e) => {
								PlayerModel.Instance.getPlayerConfigDto().pvpInviteEnable = learnSwitchBtn.isOpen();
								return;
						});
				}
				if (surrenderSwitchBtn.isOpen() != PlayerModel.Instance.getPlayerConfigDto().surrenderMonster) {
						ServiceRequestAction.requestServer(com.obrevel.xy.services.PlayerConfigService.surrenderMonster(surrenderSwitchBtn.isOpen()), "", (e) => {
								PlayerModel.Instance.getPlayerConfigDto().surrenderMonster = surrenderSwitchBtn.isOpen();
								return;
						});
				}

				// Runs right after the requests are sent, without waiting for their replies.
				NGUITools.Destroy(this.gameObject);
		}
}
