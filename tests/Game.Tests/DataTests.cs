/*
 * Loads the shipped data, then reads one table's rows by id through DataCache.
 */
using com.obrevel.xy.modules.active.data;
using Xunit;

public class DataTests
{
	[Fact]
	public void ShippedTableIsReadThroughDataCache()
	{
		Setup.Client();
		bool loaded = false;
		LocalDataManager.Instance.LoadData(delegate { loaded = true; });

		// The callback must have run before LoadData returns.
		Assert.True(loaded);
		ActiveProcess row = DataCache.getDtoByCls<ActiveProcess>(1);
		Assert.Equal(1, row.id);
		Assert.Equal(20, row.needPoint);
		Assert.Null(DataCache.getDtoByCls<ActiveProcess>(99));
	}
}
