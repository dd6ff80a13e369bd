/*
 * Row of int stat values: physique, power, spirituality and shenfa, then hp, maxHp, attack and
 * defense figures, hit, escape, crit and uprising.
 */
namespace com.obrevel.xy.modules.player.data {
	public class PropertyEffect {
		public int id;
		public int physique;
		public int power;
		public int spirituality;
		public int shenfa;
		public int hp;
		public int maxHp;
		public int phyAttack;
		public int phyDefense;
		public int magicAttack;
		public int magicDefense;
		public int hit;
		public int escape;
		public int crit;
		public int uprising;
	}
}
