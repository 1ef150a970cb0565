/// <summary>
/// RecordManager's states: recording to a file (Write), choosing a file to replay (SelectFile)
/// and replaying it (Read).
/// </summary>
public enum EnumRecordStatus
{
    None,
    Write,
    SelectFile,
    Read,
}

/// <summary>
/// Where the recorded press is: from the press (Down) until the frame after the release (Up).
/// </summary>
public enum EnumTouchStatus
{
    None,
    Down,
    Up,
}

/// <summary>
/// One input record as stored: time and position in thousandths, the button edges as 0 or 1.
/// </summary>
public struct SSaveStorage
{
    public int t;
    public int down;
    public int up;
    public int x;
    public int y;
}

/// <summary>
/// One server reply as stored: time in thousandths, the message key and its bytes.
/// </summary>
public struct SServerStorage
{
    public int t;
    public int k;
    public byte[] v;
}

/// <summary>
/// One raw server packet as stored: time in thousandths, the bytes and their length.
/// </summary>
public struct SServerStorage2
{
    public int t;
    public byte[] b;
    public int l;
}
