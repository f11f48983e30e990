namespace PelbeRix
{
    /// <summary>
    /// A file an update copies from srcPath (on the update server) to dstPath.
    /// </summary>
    public class UpdaterInsertion
    {
        public double fileSize;
        public string srcPath;
        public string dstPath;

        public UpdaterInsertion(double fileSize, string srcPath, string dstPath)
        {
            this.fileSize = fileSize;
            this.srcPath = srcPath;
            this.dstPath = dstPath;
        }
    }
}
