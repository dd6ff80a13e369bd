/*
 * Logon message carrying a challenge rank reward list, which its converter passes by reference.
 */
using System.Collections.Generic;
using ProtoBuf;
using com.obrevel.xy.proto;
using com.obrevel.xy.modules.player.data.tip;
namespace com.obrevel.xy.modules.player.dto
{
	public class LogonNotify
	{
		public List<ChallengeRankReward> challengeRankReward { get; set; }	}
}
