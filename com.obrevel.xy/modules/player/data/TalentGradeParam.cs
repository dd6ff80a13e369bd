

/*
 * Empty LogicParamAdapter base that TalentGrade.talentParam is typed as.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class TalentGradeParam : LogicParamAdapter
	{
	}
}
