namespace cn.gecko.player.msg
{
	/// <summary>
	/// Pushed when the same account logs in elsewhere; this client is then put out.
	/// </summary>
	public class DuplicateLoginNotify
	{
		public DuplicateLoginNotify()
		{
		}
	}
}
