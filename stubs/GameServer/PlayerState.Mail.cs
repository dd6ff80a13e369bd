// Stand-in for the game server's mail box of a role (not the real server).
using System.Collections.Generic;
using com.obrevel.xy.modules.mail.dto;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The role's mails, oldest first.</summary>
		public List<MailDto> mails = new List<MailDto>();
		/// <summary>Whether the welcome mail has been put in the box (on its first opening).</summary>
		public bool welcomed;
	}
}
