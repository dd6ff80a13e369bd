namespace com.obrevel.xy.modules.pet.data
{
    /// <summary>
    /// Each stat has a min and max bound plus a growth value, repeated for all five stats.
    /// </summary>
    public class GodsConfig
	{
		public int id;
		public int petId; //精灵ID
		public string name; //名称
		public int cultivationId; //修为
		/// <summary>
		/// The spiritual power needed to reach the next cultivation step.
		/// </summary>
		public int upgradeSpiritualPower; //升级灵力值
		public int initSpiritualPower; //初始灵力值
		public int minPower; //力量分配
		public int maxPower; //力量分配
		public int powerGrowing; //力量成长
		public int minAgility; //敏捷分配
		public int maxAgility; //敏捷分配
		public int agilityGrowing; //敏捷成长
		public int minIntelligence; //智力分配
		public int maxIntelligence; //智力分配
		public int intelligenceGrowing; //智力成长
		public int minEndurance; //耐力分配
		public int maxEndurance; //耐力分配
		public int enduranceGrowing; //耐力成长
		public int minSpirit; //元神分配
		public int maxSpirit; //元神分配
		public int spiritGrowing; //元神成长

		public GodsConfig ()
		{
		}
	}
}
