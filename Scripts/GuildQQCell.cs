/*
 * Shows one group entry's name and number and, when clicked, asks QQHelper to join that group
 * using the stored URL and join code.
 */
using com.obrevel.xy.modules.guild.dto;
using System;
using UnityEngine;

public class GuildQQCell : MonoBehaviour
{
    public UILabel namelbl;
    public UILabel numberlbl;
    private String _url;
    private QQGroupDto _dto;

    public void setData(string url, QQGroupDto dto)
    {
        _url = url;
        _dto = dto;
        namelbl.text = dto.name;
        numberlbl.text = dto.groupNumber;
    }

    private void OnClickBtn()
    {
        QQHelper.JoinQQGroup(_url, _dto.joinCode);
    }
}
