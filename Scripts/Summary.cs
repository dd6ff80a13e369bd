/// <summary>
/// Paging summary of a list: how many items, how many pages, the page shown and the page size.
/// Pages count from 1; getRange gives the item indices of the current page, both ends inclusive.
/// </summary>
public class Summary
{
    private int _total;
    private int _totalPage;
    private int _currentPage;
    private int _pageSize;

    public static Summary create(int total, int totalPage, int currentPage, int pageSize)
    {
        Summary summary = new Summary();
        summary._total = total;
        summary._totalPage = totalPage;
        summary._currentPage = currentPage;
        summary._pageSize = pageSize;
        return summary;
    }

    public int getTotal()
    {
        return _total;
    }

    public int getTotalPage()
    {
        return _totalPage;
    }

    public int getCurrentPage()
    {
        return _currentPage;
    }

    public void setCurrentPage(int page)
    {
        _currentPage = page;
    }

    /// <summary>
    /// First and last index of the current page; the last is cut at the last item, so an empty
    /// list gives an end below the start.
    /// </summary>
    public Range getRange()
    {
        int start = (_currentPage - 1) * _pageSize;
        int end = System.Math.Min(start + _pageSize, _total) - 1;
        return new Range(start, end);
    }
}
