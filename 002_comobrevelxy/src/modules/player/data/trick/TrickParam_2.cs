using System.Collections.Generic;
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


namespace com.obrevel.xy.modules.player.data.trick
{
	/// <summary>
	/// Trick parameter that holds a list of buff ids, which may be empty.
	/// </summary>
	public class TrickParam_2 : TrickParam
	{

		public List<int> buffId;
	}
}
