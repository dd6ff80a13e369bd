/*
 * Pet drop row with separate lists of pet ids, counts and per-ten-thousand rates, so 5000 means
 * 50%.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.data
{
	public class FallPet
	{
		public int id;
		public string description; //描述
        public List<int> petId; // 掉落宠物ID
        public List<int> petCount; // 数量
        public List<int> petRate; // 概率，万分比

		public FallPet ()
		{
		}
	}
}
