using UnityEngine;
using com.obrevel.xy.modules.guild.dto;

/// <summary>
/// 帮派cell
/// </summary>
public class GuildCell : MonoBehaviour
{

    /// <summary>
    /// 排名
    /// </summary>
    public UILabel ranklbl;
    /// <summary>
    /// 帮派名字
    /// </summary>
    public UILabel namelbl;
    /// <summary>
    /// 等级
    /// </summary>
    public UILabel lvlbl;
    /// <summary>
    /// 会长
    /// </summary>
    public UILabel leaderlbl;
    /// <summary>
    /// 人数
    /// </summary>
    public UILabel countlbl;

    private GuildDto _dto;

    /// <summary>
    /// 显示数据
    /// </summary>
    /// <param name="dto"></param>
    public void SetData(GuildDto dto)
    {
        NGUITools.SetActive(gameObject, true);
        _dto = dto;
        ranklbl.text = dto.rank.ToString();
        namelbl.text = dto.guildName;
        lvlbl.text = dto.grade.ToString();
        leaderlbl.text = dto.bossNickName;
        // Shows the member count against capacity, for example "12/30".
        countlbl.text = dto.players.Count + "/" + dto.capacity;
    }

    /// <summary>
    /// 隐藏cell
    /// </summary>
    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
