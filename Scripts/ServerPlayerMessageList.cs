/*
 * Plain data holders for a list of server players, each with an id, nickname, grade, gender and
 * service id.
 */
using com.obrevel.xy.modules.player.dto;
using System.Collections.Generic;

/// <summary>
/// 服务器玩家信息.
/// </summary>
public class ServerPlayerMessageList
{
    public List<ServerPlayerMessage> players;
}

public class ServerPlayerMessage
{
    public string id;
    public string nickname;
    public int grade;
    public int gender;
    public int serviceId;
}
