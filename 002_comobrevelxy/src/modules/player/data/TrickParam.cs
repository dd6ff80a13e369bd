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


namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// Base type for the per-type trick parameters.
	/// </summary>
	public class TrickParam : LogicParamAdapter
	{
		/// <summary>
		/// Separator used to split values in TrickParam text.
		/// </summary>
		public const string SPLIT = "#";
	}
}
