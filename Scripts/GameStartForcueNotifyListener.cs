/*
 * This mirrors the game-finish handler. On GameStartFocusNotify the world model marks the player
 * as in a game, their nameplate switches to battle display, and PetFollowModel checks the battle
 * start.
 */
using System;
using UnityEngine;
using com.obrevel.xy.modules.game.dto;

public class GameStartForcueNotifyListener : BaseDtoListener
	{
		public GameStartForcueNotifyListener ()
		{
		}

		protected override Type getDtoClass ()
		{
				return typeof(GameStartFocusNotify);
		}

		public override void process (object dto)
		{
				GameStartFocusNotify notify = dto as GameStartFocusNotify;
				WorldManager.Instance.getWorldModel ().UpdatePlayerGameState (notify.gamePlayerId, true);

				// A player with no object in the world view skips only the nameplate change.
				GameObject player = WorldManager.Instance.GetWorldView ().GetPlayerObject (notify.gamePlayerId);
				if (player != null) {
						PlayerNameAndTitle nameplate = player.GetComponent<PlayerNameAndTitle> ();
						if (nameplate != null) {
								nameplate.ChangeBattleType (true);
						}
				}

				PetFollowModel.Instance.CheckBattleGameStart (notify.gamePlayerId);
		}

	}
