/*
 * Fetches announcements on Start and fills announcementTable with one label row for each line of
 * the first announcement's body. The request callback skips null data. The body is split on "<br>"
 * with empty pieces dropped. Each piece becomes a child cloned from a pooled AnnouncementItem
 * template, and the table is then told to lay its rows out again.
 */
using UnityEngine;


public class AnnouncementController : MonoBehaviour
{
    public GameObject announcementTable;

    private void Start()
    {
        LoadNoticeInfo();
    }

    private void LoadNoticeInfo()
    {
        ServiceProviderManager.RequestAnnouncements(_DownLoadFinish);
    }

    private void _DownLoadFinish(AnnouncementData announcementData)
    {
        if (announcementData != null)
        {
            InitAnnouncement(announcementData);
        }
    }

    private void InitAnnouncement(AnnouncementData data)
    {
        if (data != null && data.list.Count > 0 && announcementTable != null)
        {
            // Only the first announcement in the list is shown; any further entries are ignored.
            var item = data.list[0];
            string info = item.body;
            // For example, a body "A<br><br>B" gives two rows, "A" and "B", because
            // RemoveEmptyEntries drops the empty piece between the tags.
            string[] infoStr = info.Split(new string[] { "<br>" }, System.StringSplitOptions.RemoveEmptyEntries);
            var template = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/LoginPrefab/AnnouncementItem") as GameObject;
            if (template != null)
            {
                for (int i = 0; i < infoStr.Length; i++)
                {
                    var go = NGUITools.AddChild(announcementTable, template);
                    UILabel infoText = go.transform.FindChild("Label").GetComponent<UILabel>();
                    infoText.text = infoStr[i];
                }
            }
        }
        // repositionNow makes the UITable arrange the newly added rows on its next update.
        announcementTable.GetComponent<UITable>().repositionNow = true;
    }
}
