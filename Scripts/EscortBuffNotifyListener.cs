/*
 * Handles the end of another player's escort buff inside an escort scene. That player's nameplate
 * loses its escort mark, their view speed is changed by 0.5, and their scene record gets escortId
 * -1.
 */
using System;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.player.dto;

public class EscortBuffNotifyListener : BaseDtoListener
	{
		
		/// <summary>专用变镖buff的监听</summary>

		public EscortBuffNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return  typeof(EscortBuffNotify);
		}


		public override void process (object message)
		{
			EscortBuffNotify notify = message as EscortBuffNotify;

			// Each guard returns early, so nothing is touched unless the world model, its scene
			// DTO and the scene map all exist and the scene type is ESCORT.
			if (WorldManager.Instance.getWorldModel () == null) {
				return;
			}
			if (WorldManager.Instance.getWorldModel ().GetSceneDto () == null) {
				return;
			}
			if (WorldManager.Instance.getWorldModel ().GetSceneDto ().sceneMap == null) {
				return;
			}
			if (WorldManager.Instance.getWorldModel ().GetSceneDto ().sceneMap.sceneType != (int)SceneType.ESCORT) {
				return;
			}

			// A player with no world object skips only the view updates; the scene record below is
			// still changed.
			UnityEngine.GameObject otherPlayer = WorldManager.Instance.GetWorldView ().GetPlayerObject (notify.playerId);

			if (otherPlayer != null) {
				PlayerNameAndTitle namePlate = otherPlayer.GetComponent<PlayerNameAndTitle> ();
				if (namePlate != null) {
					//其他玩家摘掉镖车头顶标记
					namePlate.DestroyEscortMark ();
				
				}
				PlayerView playerView = otherPlayer.GetComponent<PlayerView> ();
				if (playerView != null) {
					playerView.ChangePlayerSpeed (0.5f);
				}
		
			}

			var playerDtoList = WorldManager.Instance.getWorldModel ().GetSceneDto ().playerDtos;
			// The loop does not stop at the first match, so every entry with that id is reset.
			for (int i=0; i<playerDtoList.Count; i++) {
				if (playerDtoList[i].id == notify.playerId) {
					playerDtoList[i].escortId = -1;
				}
			}

		}
	}
