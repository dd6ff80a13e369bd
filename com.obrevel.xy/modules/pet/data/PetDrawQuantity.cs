namespace com.obrevel.xy.modules.pet.data
{
    /// <summary>
    /// 宠物打造库存
    /// </summary>
    public class PetDrawQuantity
	{
		public int id;
		/// <summary>
		/// The upper limit of stock for this draw.
		/// </summary>
		public int quantity; //库存上限

		public PetDrawQuantity ()
		{
		}
	}
}
