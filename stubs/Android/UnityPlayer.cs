// Stand-in for the game's Android side: com.unity3d.player.UnityPlayer with its currentActivity, the
// game's util object that the activity hands out (clipboard, album path, keychain, device facts,
// exit), and android.media.MediaScannerConnection. No phone: Device holds the phone's facts (tests
// may set them), its storage folder, clipboard, keychain, granted permissions and the media store,
// all in memory and cleared by Engine.Reset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Android
{
    public static class Device
    {
        public static string storage, model, release, imei, packageName;
        public static int[] insets;
        public static string clipboard, uuid;
        public static readonly Dictionary<string, string> keychain = new Dictionary<string, string>();
        public static readonly HashSet<string> granted = new HashSet<string>();
        // Files the media scanner has added to the gallery.
        public static readonly List<string> gallery = new List<string>();

        static Device() { Reset(); }

        internal static void Reset()
        {
            storage = Path.Combine(Path.GetTempPath(), "android-storage");
            model = "Pixel 7";
            release = "13";
            imei = "356938035643809";
            packageName = "com.fenvadex.game";
            insets = new[] { 0, 0, 0, 0 };
            clipboard = "";
            uuid = null;
            keychain.Clear();
            granted.Clear();
            gallery.Clear();
        }
    }

    public class UnityPlayer
    {
        public static Activity currentActivity = new Activity();
    }

    public class Activity
    {
        readonly GameUtil util = new GameUtil();

        public GameUtil getUtil() { return util; }

        // The UI thread is the frame loop here: the runnable runs in the next frame, and what it
        // throws is logged there, not thrown to the caller.
        public void runOnUiThread(AndroidJavaRunnable run)
        {
            SynchronizationContext ui = SynchronizationContext.Current;
            if (ui == null) run(); else ui.Post(_ => run(), null);
        }
    }

    public class GameUtil
    {
        public string getAlbumPath() { return Device.storage + "/DCIM"; }
        public string getClipboard() { return Device.clipboard; }
        public void setClipboard(string text) { Device.clipboard = text ?? ""; }

        // Finishes the activity, which ends the Unity player.
        public void exit() { Application.Quit(); }

        public string getScreenFrameSize() { return Screen.width + "," + Screen.height; }
        public string getScreenInsets() { return string.Join(",", Device.insets); }
        public string getDeviceSystemVersion() { return Device.release; }
        public string getDeviceModel() { return Device.model; }

        // Made once per install and kept.
        public string getUUID() { return Device.uuid ??= Guid.NewGuid().ToString(); }

        // Without the phone-state permission Android gives no IMEI.
        public string getIMEI() { return Device.granted.Contains("android.permission.READ_PHONE_STATE") ? Device.imei : ""; }
        public string getAppPackageName() { return Device.packageName; }

        // The keychain keeps one string per (service, key); a missing entry reads as "". Set returns
        // the stored content, clear the removed one.
        public string getKeychain(string key, string service) { return Device.keychain.TryGetValue(service + "/" + key, out string v) ? v : ""; }
        public string setKeychain(string content, string key, string service) { return Device.keychain[service + "/" + key] = content; }
        public string clearKeychain(string key, string service) { return Device.keychain.Remove(service + "/" + key, out string v) ? v : ""; }
    }

    public class MediaScannerConnection
    {
        public MediaScannerConnection(Activity context, object client) { }

        // Adds the files that exist to the gallery; mime types and the listener may be null.
        public static void scanFile(Activity context, string[] paths, string[] mimeTypes, object callback)
        {
            foreach (string path in paths)
            {
                if (File.Exists(path) && !Device.gallery.Contains(path)) Device.gallery.Add(path);
            }
        }
    }
}
