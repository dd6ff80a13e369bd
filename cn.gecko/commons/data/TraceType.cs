namespace cn.gecko.commons.data
{
	/// <summary>
	/// Why the server changed something the player owns (a purchase, a reward ...). opt 0 is a
	/// gain; tip says whether the change is shown to the player as a tip.
	/// </summary>
	public class TraceType
	{
		public int id;
		public string code;
		public string name;
		public int opt;
		public bool tip;

		public TraceType()
		{
		}
	}
}
