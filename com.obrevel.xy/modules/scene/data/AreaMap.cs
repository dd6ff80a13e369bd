
/*
 * Describes an area map with xa, xb, ya and yb values and links to its left and right neighbours.
 * Each neighbour is resolved lazily from DataCache by its id.
 */
namespace com.obrevel.xy.modules.scene.data
{
	public class AreaMap
	{
		public int id;

		public string name;

		public string description;

		public int leftAreaMapId;

		public int rightAreaMapId;

		public float xa;

		public float xb;

		public float ya;

		public float yb;

		private com.obrevel.xy.modules.scene.data.AreaMap _leftAreaMap;

		private com.obrevel.xy.modules.scene.data.AreaMap _rightAreaMap;

		public com.obrevel.xy.modules.scene.data.AreaMap leftAreaMap
		{
			get
			{
				if (_leftAreaMap != null)
				{
					return _leftAreaMap;
				}
				// Both neighbours are AreaMap records, so following leftAreaMap or rightAreaMap
				// repeatedly walks a chain of maps. Each read along the chain triggers its own
				// cached lookup.
				_leftAreaMap = DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.AreaMap>(leftAreaMapId);
				return _leftAreaMap;
			}
			set
			{
				_leftAreaMap = value;
			}
		}

		public com.obrevel.xy.modules.scene.data.AreaMap rightAreaMap
		{
			get
			{
				if (_rightAreaMap != null)
				{
					return _rightAreaMap;
				}
				_rightAreaMap = DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.AreaMap>(rightAreaMapId);
				return _rightAreaMap;
			}
			set
			{
				_rightAreaMap = value;
			}
		}
	}
}
