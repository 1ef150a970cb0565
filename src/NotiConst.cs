/*
 * Holds the string names of notifications for startup, message dispatch and the update flow's
 * message, extract, download, progress, percent and finish steps.
 */
using UnityEngine;

/// <summary>
/// 消息定义类
/// </summary>
public class NotiConst{
    public const string START_UP = "StartUp";                       //启动游戏
    public const string DISPATCH_MESSAGE = "DispatchMessage";       //消息转发

    public const string UPDATE_MESSAGE = "UpdateMessage";           //更新提示信息
    public const string UPDATE_EXTRACT = "UpdateExtract";           //更新解压文件进度
    public const string UPDATE_DOWNLOAD = "UpdateDownload";         //更新下载文件进度
    public const string UPDATE_PROGRESS = "UpdateProgress";         //更新全部文件进度
    public const string UPDATE_FINISH = "UpdateFinish";             //更新完成
    public const string UPDATE_PERCENT = "UpdatePercent";           //更新百分比
    /// <summary>
    /// Unlike the others, this value is upper-case and spelled like its constant name.
    /// </summary>
    public const string EXTRACT_OVER = "EXTRACT_OVER";              //服务器下面的文件解压完成

}
