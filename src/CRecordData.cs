using UnityEngine;

/// <summary>
/// 存档和读档用的数据
/// </summary>
public class CRecordData
{
    // 版本号
    public int t;
    // 数据
    public string s;
}
