

/*
 * TalentGradeParam subclass that adds no fields of its own.
 */
namespace com.obrevel.xy.modules.player.data.talent
{
	public class TalentGradeParam_1 : TalentGradeParam
	{
	}
}
