/*
 * TrickParam with a propertyId list and a parallel list of string effects.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.trick
{
	public class TrickParam_3 : TrickParam
	{

		public List<int> propertyId;
		public List<string> effect;
	}
}
