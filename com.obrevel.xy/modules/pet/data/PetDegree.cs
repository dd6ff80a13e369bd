/*
 * Size configuration row holding separate lists of scale coefficients for small, middle and big
 * pets.
 */
using System.Collections.Generic;
namespace com.obrevel.xy.modules.pet.data
{
    public class PetDegree
	{
		public int id;
		public List<int> small; //小尺寸的比例系数
		public List<int> middle; //中尺寸的比例系数
		public List<int> big; //大尺寸的比例系数

		public PetDegree ()
		{
		}
	}
}
