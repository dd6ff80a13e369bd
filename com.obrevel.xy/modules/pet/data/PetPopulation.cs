/*
 * Configuration row for a population type: skill cap, three size ratios for battle skeletons and a
 * list of parts.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetPopulation
	{
		public int id;
		public int skillLimit; // 技能数量上限
		public int cmpBigRatio; // 大小战骨骼使用最大尺寸图
		public int cmpMiddleRatio; // 大小战骨骼使用中尺寸图
		public int cmpSmallRatio; // 大小战骨骼使用小尺寸图
		public List<int> parts;

		public PetPopulation ()
		{
		}
	}
}
