using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

/// <summary>
/// Packs a directory into a zip file and unpacks zip files, all or one file or one directory, with
/// SharpZipLib. Progress is the fraction of files (or entries) done and ends at 1 once the work is.
/// </summary>
public class ZipTool
{
    /// <summary>
    /// Whether UnpackFile and UnpackDirectory keep the entry's folders from the zip under the output
    /// folder; if not, the file lands in the output folder itself, and a directory's content too.
    /// </summary>
    public static bool IsKeepPath = true;

    /// <summary>Packs the directory's files and subfolders, named relative to it, into zipPath.</summary>
    public static void PackDirectory(string directory, string zipPath, ZipHandler.ProcessChange onChange)
    {
        string root = Path.GetFullPath(directory);
        string[] folders = Directory.GetDirectories(root, "*", SearchOption.AllDirectories);
        string[] files = Directory.GetFiles(root, "*", SearchOption.AllDirectories);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(zipPath)));
        using (var zip = new ZipOutputStream(File.Create(zipPath)))
        {
            foreach (string folder in folders)
                zip.PutNextEntry(new ZipEntry(EntryName(root, folder) + "/"));
            for (int i = 0; i < files.Length; i++)
            {
                onChange?.Invoke((float)i / files.Length);
                var info = new FileInfo(files[i]);
                zip.PutNextEntry(new ZipEntry(EntryName(root, files[i])) { DateTime = info.LastWriteTime, Size = info.Length });
                using (FileStream f = info.OpenRead()) f.CopyTo(zip);
            }
        }
        onChange?.Invoke(1f);
    }

    /// <summary>
    /// Unpacks every entry under outDirectory. Completion reports (true, "") or (false, why); a zip
    /// that cannot be read reports there instead of raising.
    /// </summary>
    public static void UnpackAll(string zipPath, string outDirectory, ZipHandler.ProcessChange onChange, ZipHandler.ProcessComplete onComplete)
    {
        try
        {
            using (var zip = new ZipFile(zipPath))
            {
                for (int i = 0; i < zip.Count; i++)
                {
                    onChange?.Invoke((float)i / zip.Count);
                    Extract(zip, zip[i], outDirectory, zip[i].Name);
                }
            }
        }
        catch (Exception e)
        {
            onComplete?.Invoke(false, e.Message);
            return;
        }
        onChange?.Invoke(1f);
        onComplete?.Invoke(true, "");
    }

    /// <summary>Unpacks the entries under the zip's folder directoryInZip into outDirectory.</summary>
    public static void UnpackDirectory(string zipPath, string directoryInZip, string outDirectory)
    {
        string prefix = directoryInZip.Replace('\\', '/').Trim('/') + "/";
        bool found = false;
        using (var zip = new ZipFile(zipPath))
        {
            foreach (ZipEntry entry in zip)
            {
                if (!entry.Name.StartsWith(prefix, StringComparison.Ordinal)) continue;
                found = true;
                Extract(zip, entry, outDirectory, IsKeepPath ? entry.Name : entry.Name.Substring(prefix.Length));
            }
        }
        if (!found) throw new DirectoryNotFoundException("No folder " + directoryInZip + " in " + zipPath);
    }

    /// <summary>Unpacks the zip's entry fileInZip into outDirectory.</summary>
    public static void UnpackFile(string zipPath, string fileInZip, string outDirectory)
    {
        using (var zip = new ZipFile(zipPath))
        {
            ZipEntry entry = zip.GetEntry(fileInZip.Replace('\\', '/'));
            if (entry == null) throw new FileNotFoundException("No file " + fileInZip + " in " + zipPath);
            Extract(zip, entry, outDirectory, IsKeepPath ? entry.Name : Path.GetFileName(entry.Name));
        }
    }

    /// <summary>Whether the zip file exists and holds an entry by that name.</summary>
    public static bool IsExistFileInZip(string zipPath, string fileInZip)
    {
        if (!File.Exists(zipPath)) return false;
        using (var zip = new ZipFile(zipPath))
            return zip.GetEntry(fileInZip.Replace('\\', '/')) != null;
    }

    /// <summary>
    /// Reads the whole zip and checks every entry's data; damaged is true, with the reasons in
    /// message, when it cannot be read or an entry is wrong.
    /// </summary>
    public static void HasDamage(string zipPath, out bool damaged, out string message)
    {
        try
        {
            using (var zip = new ZipFile(zipPath))
            {
                var errors = new StringBuilder();
                damaged = !zip.TestArchive(true, TestStrategy.FindAllErrors, (status, text) => { if (text != null) errors.Append(text); });
                message = errors.ToString();
            }
        }
        catch (Exception e)
        {
            damaged = true;
            message = e.Message;
        }
    }

    static string EntryName(string root, string path)
    {
        return Path.GetRelativePath(root, path).Replace('\\', '/');
    }

    // Writes one entry to outDirectory/name, refusing names that lead outside outDirectory and
    // data that does not match the entry's CRC.
    static void Extract(ZipFile zip, ZipEntry entry, string outDirectory, string name)
    {
        string root = Path.GetFullPath(outDirectory);
        string path = Path.GetFullPath(Path.Combine(root, name));
        if (path != root && !path.StartsWith(root.TrimEnd('/') + "/", StringComparison.Ordinal))
            throw new ZipException("Entry outside the output folder: " + entry.Name);
        if (entry.IsDirectory)
        {
            Directory.CreateDirectory(path);
            return;
        }
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        var crc = new Crc32();
        byte[] buffer = new byte[81920];
        using (Stream input = zip.GetInputStream(entry))
        using (FileStream output = File.Create(path))
        {
            for (int n; (n = input.Read(buffer, 0, buffer.Length)) > 0; )
            {
                crc.Update(new ArraySegment<byte>(buffer, 0, n));
                output.Write(buffer, 0, n);
            }
        }
        if (entry.Crc >= 0 && crc.Value != entry.Crc) throw new ZipException("CRC mismatch: " + entry.Name);
    }
}
