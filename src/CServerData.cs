using UnityEngine;

/// <summary>
/// 回滚用的数据
/// </summary>
public class CServerData
{
    // 执行的时间点,不等于当前时间
    public float fTime;
    // 命令码
    public int key;
    // 具体的数据
    public byte[] value;
}

/// <summary>
/// The command travels as one packet with its size, unlike CServerData's split key and value.
/// </summary>
public class CServerData2
{
    // 执行的时间点,不等于当前时间
    public float fTime;
    // 命令具体数据
    public byte[] bytes;
    // 数据包的大小
    public int length;
}
