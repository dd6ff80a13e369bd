/*
 * Switches the ranking window between a guild tab and a player tab. Each switch swaps the
 * background sprites of both tab pairs, activates one panel, deactivates the other and calls Show
 * on the active panel, so its data is requested again each time. Show always opens on the guild
 * tab, and OnClose asks ProxyGuildModule to close the window.
 */
using UnityEngine;

	public class GuildBattleRankController : MonoBehaviour
	{
		public GuildBattleGuildRankController guildRankPanel;
		
		public GuildBattlePlayerRankController playerRankPanel;
		
		public UISprite lgBg;
		public UISprite rgBg;
		public UISprite lpBg;
		public UISprite rpBg;
		
		public GuildBattleRankController ()
		{
			
		}
		public void Show()
		{
			OnShowGuild();
		}
		void OnShowGuild()
		{
			lgBg.spriteName = "bgR";
			rgBg.spriteName = "bgR";
			lpBg.spriteName = "bgB";
			rpBg.spriteName = "bgB";
			NGUITools.SetActiveSelf(guildRankPanel.gameObject,true);
			NGUITools.SetActiveSelf(playerRankPanel.gameObject,false);
			
			guildRankPanel.Show();
		}
		void OnShowPlayer()
		{
			lgBg.spriteName = "bgB";
			rgBg.spriteName = "bgB";
			lpBg.spriteName = "bgR";
			rpBg.spriteName = "bgR";
			NGUITools.SetActiveSelf(guildRankPanel.gameObject,false);
			NGUITools.SetActiveSelf(playerRankPanel.gameObject,true);
			playerRankPanel.Show();
		}
		void OnClose()
		{
			ProxyGuildModule.CloseGuildBattleRank();
		}
	}
