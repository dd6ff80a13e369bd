using TSS.display;
using TSS.global;
using TSS.logic.swf.husky.global;
using TSS.logic.swf.husky.wing.dialog;
using TSS.logic.swf.husky.wing.singal;
using TSS.logic.swf.husky.wing.tool;
using TSS.loutain.components.collection;
using TSS.module.common.data;


namespace com.obrevel.xy.modules.player.data.title
{
	/// <summary>
	/// Base type for title unlock conditions; the subclass number matches the title logic type.
	/// </summary>
	public class TitleUnlockCondition : LogicParamAdapter
	{

		public int id;
	}
}
