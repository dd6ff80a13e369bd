using UnityEngine;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.services;

	/// <summary>
	/// Options at a guild battle gate: pass it or guard it (the server decides what the player's
	/// guild may do and answers with the fight or an error). The queue label shows how many wait
	/// at the gate.
	/// </summary>
	public class GuildBattleGateOptController : MonoBehaviour
	{
		public UILabel queueLabel;

		private GateNpcStateDto _stateDto = null;

		public void SetData(GateNpcStateDto stateDto)
		{
			_stateDto = stateDto;
			int count = stateDto.queue == null ? 0 : stateDto.queue.Count;
			queueLabel.text = AppUtils.toText(I18nMessagesManager.gettext("排队人数：{}"), count);
		}

		void OnPassGate()
		{
			ProxyGuildModule.CloseGuildBattleGateOpt();
			ServiceRequestAction.requestServer(GuildBattleService.passGate(_stateDto.npcId), I18nMessagesManager.gettext("通过关卡"));
		}

		void OnDefenceGate()
		{
			ProxyGuildModule.CloseGuildBattleGateOpt();
			ServiceRequestAction.requestServer(GuildBattleService.defenceGate(_stateDto.npcId), I18nMessagesManager.gettext("守护关卡"));
		}

		void OnClose()
		{
			ProxyGuildModule.CloseGuildBattleGateOpt();
		}
	}
