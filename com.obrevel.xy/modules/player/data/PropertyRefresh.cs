/*
 * Refresh rule for a grade range and seat. It holds lists of min and max effects, property ids,
 * identity max effects, two factor lists and formulas.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.player.data
{
	public class PropertyRefresh
	{
		public int id;
		public int gradeLowerLimit;
		public int gradeUpperLimit;
		public List<int> minEffect;
		public List<int> maxEffect;
		public List<int> propertyId;
		public List<int> identityMaxEffect;
		public int seat;		
		public List<double> factor1;
		public List<double> factor2;
		public List<int> formula;
	}
}
