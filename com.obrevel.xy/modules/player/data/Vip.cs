/*
 * Plain settings record for one Vip entry: gold, experience, capture and mix rates, purchase and
 * challenge limits, counts, and feature flags. It has no logic. The int fields default to zero,
 * and the cornucopia List<bool> stays null until assigned.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data
{
	public class Vip
	{
		public int id;
		public string name;
		public int gold;
		public int pvePlayerExpRate;
		public int pvePetExpRate;
		public int buyCopyChallengeTime;
		public int buyPointTime;
		public int buyAddPoint;
		public int buyTowerChallengeTime;
		public int challengeCd;
		public int freeTransmitTimes;
		public int gameOnHookTime;
		public int gameOverTime;
		public string description;
		public int appendPlayerPoint;
		public int towerChallengeTime;
		public int catchPetRate;
		public int gemMixRate;
		public bool openVipHole;
		public int pact;
		public int extraRewardTaskCount;
		public List<bool> cornucopia;
		public bool openVipMall;
		public bool openTowerGlod;
		public bool ingoreStair;
		public int refineCritRate;
		public int maxStarId;
		public int maxRefineCount;
		public int maxWaterCount;
		public int restoreWaterCount;
	}
}
