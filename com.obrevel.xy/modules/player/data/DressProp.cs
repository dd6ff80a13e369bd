
/*
 * A Props item that points at a Dress through dressId. The dress property resolves it from
 * DataCache on first read and keeps the result.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class DressProp:Props
	{
		public int dressId;

		private Dress _dress;

		public Dress dress {
			get {
				if (_dress != null)
				{
					return _dress;
				}
				_dress = DataCache.getDtoByCls<Dress>(dressId);
				return _dress;
			}

			set {
				_dress = value;
			}
		}
	}
}
