using cn.gecko.client.logic.spell;
using cn.gecko.client.logic.spell.spell;
using TSS.display;
using TSS.global;
using TSS.logic.swf.husky.global;
using TSS.logic.swf.husky.wing.dialog;
using TSS.logic.swf.husky.wing.singal;
using TSS.logic.swf.husky.wing.tool;
using TSS.loutain.components.collection;
using TSS.module.common.data;


namespace com.obrevel.xy.modules.player.data.talent
{
	/// <summary>
	/// Talent grade parameter type with no fields beyond the base class.
	/// </summary>
	public class TalentGradeParam_1 : TalentGradeParam
	{
	}
}
