/*
 * Header layouts for routed packets. Each size method adds four bytes per 32-bit field and per
 * listed id, and PacketHeader reports a fixed 16.
 */
using System;
using UnityEngine;
using ProtoBuf;

public class BroadcastMessageHeader
{
    public Array ids;
    public UInt32 routeType;
    public int size()
    {
        // Three ids give 4 + 4 * 3 + 4 = 20.
        return 4 + 4 * ids.Length + 4;
    }
}
public class DirectMessageHeader
{
    public UInt32 oid;
    public UInt32 eid;
    public UInt32 routeType;
    public int size()
    {
        return 8;
    }
}
public class GroupMessageHeader
{
    public UInt32 oid;
    public Int64 gid;
    public UInt32 routeType;
    public Array excludeIds;

    public int size()
    {
        // Two excluded ids give 12 + 4 * 2 = 20.
        return 12 + 4*excludeIds.Length;
    }
}
public class PacketHeader
{
    public UInt32 size;
    public UInt32 oid;
    public UInt32 eid;
    public int type;
    public int ttl;
    public int flags;

    public int headersize()
    {
        return 16;
    }
}
