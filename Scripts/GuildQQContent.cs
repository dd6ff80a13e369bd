/*
 * Lists the QQ groups for the channel this build comes from: one cell for each group in
 * SocialFileModel.SocialFile whose channelIden matches Version.GetComeFrom(). Every cell gets the
 * same qqGroupJoinURL, and a null social file adds nothing.
 */
using UnityEngine;


public class GuildQQContent : BaseTabContentView {

    public UIGrid QQContainer;
    private GameObject mGuildQQCellPrefab;

    void Awake()
    {
        mGuildQQCellPrefab = ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/MainView/TabView/TabGuildContent/Cell/GuildQQCell") as GameObject;
    }

    public override void InitView(string tabType)
    {
        OnOpen(SocialFileModel.SocialFile);
    }

    void OnOpen(SocialFileDto dto)
    {
        if (dto == null)
            return;

        for (int i = 0; i < dto.channelQQGroups.Count; i++)
        {
            //遍历出当前渠道的加群信息
            if (dto.channelQQGroups[i].channelIden == Version.GetComeFrom())
            {
                addItem(dto.qqGroupJoinURL,dto.channelQQGroups[i]);
            }
        }
    }
    /// <summary>
    /// Logs and adds nothing when the prefab failed to load. Each added cell triggers a grid
    /// reposition.
    /// </summary>
    private void addItem(string url, QQGroupDto dto)
    {
        GameObject prefab = mGuildQQCellPrefab;

        if (prefab == null)
        {
            GameDebuger.Log("prefab == null");
            return;
        }

        var go = NGUITools.AddChild(QQContainer.gameObject, mGuildQQCellPrefab);
        GuildQQCell cell = go.GetComponent<GuildQQCell>();
        cell.setData(url, dto);
        QQContainer.Reposition();
    }
}
