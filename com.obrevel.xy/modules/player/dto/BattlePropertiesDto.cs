/*
 * Flat int record of battle stats: hp and mp with their maxima, physical and magic attack, defense
 * and rates, speed and support values, and status fields. All fields default to zero. Nothing here
 * derives one field from another or keeps hp within maxHp.
 */
using System;


namespace com.obrevel.xy.modules.player.dto
{
	using Buffer = com.obrevel.xy.modules.buff.data.Buffer;

	public class BattlePropertiesDto
	{
		public int hp;
		public int maxHp;
		public int mp;
		public int maxMp;
		public int weapon;
		public int phyAttack;
		public int phyDefense;
		public int phyCritRate;
		public int phyHitRate;
		public int phyDodgeRate;
		public int magicAttack;
		public int magicDefense;
		public int magicCritRate;
		public int magicHitRate;
		public int magicDodgeRate;
		public int batterRate;
		public int treatment;
		public int blockRate;
		public int parryRate;
		public int actionSpeed;
		public int squelchRate;
		public int squelchStrengthen;
		public int reoundPercent;
		public int absorbPercent;
		/// <summary>
		/// Each element uses the same trio of base, Deepen and Defense fields, repeated for ice,
		/// fire, thunder and toxin.
		/// </summary>
		public int ice;
		public int iceDeepen;
		public int iceDefense;
		public int fire;
		public int fireDeepen;
		public int fireDefense;
		public int thunder;
		public int thunderDeepen;
		public int thunderDefense;
		public int toxin;
		public int toxinDeepen;
		public int toxinDefense;
		public int phy;
		public int chaos;
		public int lethargy;
		public int frantic;
		public int petrifaction;
		public int demon;
		public int batter;
	}
}
