/*
 * Handles one seat button on a resource point. SetData picks the button sprite from who holds the
 * seat, and a click reads that sprite name back as the action: either leave the queue, or send a
 * collect request for this seat. After either request is sent, the option window is closed without
 * waiting for the reply.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.services;
using cn.gecko.broadcast;

	public class GuildBattleResourceCollectOptCell : MonoBehaviour
	{
		public GameObject numGroup;
		public UILabel numlbl;
		public UISprite btnSprite;
		private ResourceSeatDto _dto = null;
		private int _pos;

		public GuildBattleResourceCollectOptCell ()
		{
			
		}
		public void SetActive(bool b)
		{
			this.gameObject.SetActive(b);
		}
		public void SetLocalPosition(float x,float y,float z)
		{
			this.transform.localPosition = new Vector3(x,y,z);
		}
		public void SetData(ResourceSeatDto dto,int pos)
		{
			_dto = dto;
			_pos = pos;
			// The first occupant alone decides the result. Same guild, or a guild allied with
			// ours, gives protect; any other guild gives attack; an empty seat gives collect.
			if(dto.playerInfos != null && dto.playerInfos.Count > 0)
			{
				if(dto.playerInfos[0].guildId == GuildModel.Instance.getMyGuildInfo().guildId|| dto.playerInfos[0].allianceGuildIds.IndexOf(GuildModel.Instance.getMyGuildInfo().guildId) !=-1)
				{
					for(int i = 0 ; i < dto.playerInfos.Count; ++i)
					{
						// If this player is already in the seat, the button becomes quit and the
						// method returns here.
						if(dto.playerInfos[i].playerId == PlayerModel.Instance.GetPlayerId())
						{
							btnSprite.spriteName = "QuitBtn";
							return;
						}
					}
					btnSprite.spriteName = "ProtectionBtn";
				}else{
					btnSprite.spriteName = "AttackBtn";
				}
				numGroup.SetActive(true);
				numlbl.text = dto.playerInfos.Count.ToString();
			}else{
				numGroup.SetActive(false);
				btnSprite.spriteName = "CollectionBtn";
			}
			
		}
		void OnClickBtn()
		{
			// The sprite name set by SetData is the action key, so any sprite name changed in
			// SetData must also be changed in handleCollect.
			handleCollect(_pos,btnSprite.spriteName);
		}
		void handleCollect(int pos,string type)
		{
			if(type == "QuitBtn")
			{
				ServiceRequestAction.requestServer(GuildBattleService.leaveQueue(),"离开采集/防守队列",delegate(GeneralResponse e) {
					GuildBattleModel.Instance.SetInAction(false);
					MissionGuidePathFinder.Instance.ShowHeroMark(true,"autoHangUp");
				});
			}else{
				// Attack, protect and collect all send the same collect request with the seat's
				// NPC id and position. Only the tip differs, and attack shows no tip.
				ServiceRequestAction.requestServer(GuildBattleService.collect(_dto.npcId,pos),"采集",delegate(GeneralResponse e) {
					GuildBattleModel.Instance.SetInAction(true);
					if(type == "ProtectionBtn")
					{
						TipManager.AddGreenTip("开始保护同盟采集秋明石！");
					}else if(type =="CollectionBtn"){
						TipManager.AddGreenTip("开始采集秋明石！");
					}
					
				});
			}
			
			ProxyGuildModule.CloseGuildBattleResourceCollectOpt();
		}
	}
