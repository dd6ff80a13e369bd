/*
 * Plain data holder for one downloadable resource's size, state, progress, reward flag and
 * section.
 */
using cn.gecko.player.msg;
using com.obrevel.xy.modules.player.data;


public class DownloadItemInfo
{
    public int resID;
    public float size;
    public DownLoadState state;
    public string resInfo = string.Empty;
    public float precent;
    public bool isGetReward;
    public Section section;
}
