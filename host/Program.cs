using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// Plays Unity's part: the game folder (holding Lua/Main.lua) becomes Application.dataPath, the
/// scene's "GameManager" object is created with its GameManager component, and frames run until
/// Application.Quit, or for the number of frames given as the second argument. When the setting
/// GAME_SERVER_PORT names a port (0 picks a free one), the game-server stand-in listens there on
/// loopback until the engine is reset, and NetworkManager is pointed at it.
/// Usage: Host [dataPath] [frames]
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            Application.dataPath = Path.GetFullPath(args[0]).Replace('\\', '/').TrimEnd('/');
        }
        int frames = args.Length > 1 ? int.Parse(args[1]) : -1;
        string serverPort = Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
        if (!string.IsNullOrEmpty(serverPort))
        {
            var server = new GameServer.GameServer(int.Parse(serverPort));
            NetworkManager.SocketPort = server.Port;
            Engine.onReset += server.Dispose;
        }

        new GameObject("GameManager").AddComponent<GameManager>();
        for (int i = 0; (frames < 0 || i < frames) && !Engine.quitRequested; i++)
        {
            Engine.Frame();
            if (frames < 0)
            {
                Thread.Sleep((int)(Engine.frameTime * 1000));
            }
        }
        return 0;
    }
}
