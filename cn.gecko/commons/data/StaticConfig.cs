namespace cn.gecko.commons.data
{
	/// <summary>
	/// One named setting of the static data, read by id through DataCache; value is its text.
	/// </summary>
	public class StaticConfig
	{
		public int id;
		public string code;
		public string value;
		public string name;

		public StaticConfig()
		{
		}
	}
}
