/*
 * TrickParam subclass that carries a single skillAiType id list.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.trick
{
	public class TrickParam_4 : TrickParam
	{

		public List<int> skillAiType;
	}
}
