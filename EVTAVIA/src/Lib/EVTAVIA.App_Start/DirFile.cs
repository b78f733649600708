/*
 * Wraps new DirectoryInfo, and the directory need not exist when the object is built.
 */
using System.IO;

namespace EVTAVIA.App_Start
{
    public static class DirFile
    {
        public static DirectoryInfo GetDirectoryInfo(string path)
        {
            return new DirectoryInfo(path);
        }
    }
}
