/*
 * Configuration row holding the grade at which a part opens.
 */
namespace com.obrevel.xy.modules.pet.data
{
    public class PetPartOpenGrade
	{
		public int id;
		public int openGrade; //开启等级

		public PetPartOpenGrade ()
		{
		}
	}
}
