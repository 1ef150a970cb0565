namespace ICSharpCode.SharpZipLib
{
    /// <summary>
    /// The callbacks ZipTool reports through while it packs or unpacks: progress as a fraction
    /// from 0 to 1, and completion with whether it succeeded and, if not, why.
    /// </summary>
    public class ZipHandler
    {
        public delegate void ProcessChange(float progress);

        public delegate void ProcessComplete(bool success, string message);
    }
}
