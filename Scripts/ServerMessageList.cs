/*
 * Holds a cross-server result: a list of servers and a gservice string.
 */
using System.Collections.Generic;

/// <summary>
/// 跨服结果.
/// </summary>
public class ServerMessageList
{
    public List<ServerInfo> list;

    public string gservice;
}
