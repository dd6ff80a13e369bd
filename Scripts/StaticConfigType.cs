/// <summary>
/// Keys of the StaticConfig table read by the pet cage (values as in XYStaticConfigs).
/// </summary>
public enum StaticConfigType
{
	/// <summary>喂食亲密度最低等级限制 (PET_COMPOSE_PET_GRADE_LIMIT)</summary>
	FEED_INTIMATE_MIN_LEVEL = com.obrevel.xy.modules.XYStaticConfigs.PET_COMPOSE_PET_GRADE_LIMIT,
	/// <summary>喂食材料等级须低于主角等级的差值 (PET_COMPOSE_PET_GRADE_SPACE)</summary>
	FEED_INTIMATE_MAX_LEVEL = com.obrevel.xy.modules.XYStaticConfigs.PET_COMPOSE_PET_GRADE_SPACE,
}
