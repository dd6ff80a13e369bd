/*
 * When a player's game ends, the world model marks them as not in a game, their nameplate leaves
 * battle display, and PetFollowModel is told that the battle finished.
 */
using System;
using com.obrevel.xy.modules.game.dto;

public class GameFinishFocusNotifyListener : BaseDtoListener
    {
        public GameFinishFocusNotifyListener ()
        {
        }

        protected override Type getDtoClass ()
        {
                return typeof(GameFinishFocusNotify);
        }

        public override void process (object message )
        {
				GameFinishFocusNotify notify =  message as GameFinishFocusNotify;

				WorldManager.Instance.getWorldModel ().UpdatePlayerGameState (notify.gamePlayerId, false);

				// A player with no object in the world view skips only the nameplate step; the
				// model and pet-follow updates still run.
				UnityEngine.GameObject player = WorldManager.Instance.GetWorldView ().GetPlayerObject (notify.gamePlayerId);
				if (player != null) {
						PlayerNameAndTitle nameplate = player.GetComponent<PlayerNameAndTitle> ();
						if (nameplate != null) {
								nameplate.ChangeBattleType (false);
						}
				}

				PetFollowModel.Instance.CheckBattleGameFinish (notify.gamePlayerId);
	
        }
    }
