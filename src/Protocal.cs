/// <summary>
/// Integer codes for network events: connect, abnormal drop, normal disconnect and reconnect.
/// </summary>
public class Protocal {
    public const int Connect = 1;                           //连接服务器
    public const int Exception = 2;                         //异常掉线
    public const int Disconnect = 3;                        //正常断线
    public const int Reconnect = 4;                          //重新连接
}
