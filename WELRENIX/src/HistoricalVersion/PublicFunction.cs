using System.IO;

namespace WELRENIX.HistoricalVersion
{
    public static class PublicFunction
    {
        /// <summary>Deletes a folder and everything in it, when it is there.</summary>
        public static void DelectDir(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }
}
