/*
 * Shows one row of the guild list, with an apply button. SetData fills rank, name, level, leader
 * and member count, then sets the button. It is hidden when the player already has a guild, shows
 * the applied state when this player is in the guild's approval list, and otherwise offers apply.
 * A successful application adds this player to that list locally, so the row keeps the applied
 * state without fetching the list again.
 */
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.services;

	public class GuildCellEx : MonoBehaviour
	{
		public UILabel ranklbl;
		
		public UILabel namelbl;
		
		public UILabel lvlbl;
		
		public UILabel leaderlbl;
		
		public UILabel countlbl;
		
		public UIButton btn;
		
		public UISprite btnBg;
		
		public UILabel btnlbl;
		
		private GuildDto _dto;
		public GuildCellEx ()
		{
			
		}
		public void SetData(GuildDto dto)
		{
			NGUITools.SetActive(gameObject,true);
			_dto = dto;
			ranklbl.text = dto.rank.ToString();
			namelbl.text = dto.guildName;
			lvlbl.text = dto.grade.ToString();
			leaderlbl.text = dto.bossNickName;
			countlbl.text = dto.players.Count + "/" + dto.capacity;
			// Guild membership is checked before the approval list, so a player who has a guild
			// never sees the apply states.
			if(PlayerModel.Instance.hasGuild()){
				NGUITools.SetActive(btn.gameObject, false);
			}else if( isApproval()==false){
				btnlbl.text = I18nMessagesManager.gettext("申请");
				btnBg.spriteName = "A_8";
				// The BoxCollider decides whether taps reach the button; the label and sprite only
				// change its look.
				btn.GetComponent<BoxCollider>().enabled = true;
			}else{
				btnlbl.text = I18nMessagesManager.gettext("已申请");
				btnBg.spriteName = "A_9";
				btn.GetComponent<BoxCollider>().enabled = false;
			}
		}
		bool isApproval()
		{
			// A null or empty approval list counts as not applied.
			if(_dto.approvalPlayers != null && _dto.approvalPlayers.Count > 0)
			{
				for(int i = 0 ; i < _dto.approvalPlayers.Count; ++i)
				{
					if(_dto.approvalPlayers[i].playerId == PlayerModel.Instance.GetPlayerId())
		                {
		                    return true;
		                }
				}
			}
			return false;
		}
		public void Hide()
		{
			NGUITools.SetActive(this.gameObject, false);
		}
		void OnApplyJoinBtn()
        	{
				ServiceRequestAction.requestServer(GuildService.applyJoin(_dto.guildId),I18nMessagesManager.gettext("申请加入帮会"), delegate(GeneralResponse e)
	            {
	                TipManager.AddGreenTip(AppUtils.toText(I18nMessagesManager.gettext("您成功申请加入{},请等待审批结果"),_dto.guildName));
	                GuildApprovalPlayerDto dto = new GuildApprovalPlayerDto();
				dto.playerId = PlayerModel.Instance.GetPlayerId();
				// The added DTO carries only the player id, which is enough for isApproval to
				// match this player on later SetData calls with the same guild object.
				_dto.approvalPlayers.Add(dto);
				btnlbl.text = I18nMessagesManager.gettext("已申请");
				btnBg.spriteName = "A_9";
				btn.GetComponent<BoxCollider>().enabled = false;
	            });			
		}
	}
