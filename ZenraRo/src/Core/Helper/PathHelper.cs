using System;

namespace ZenraRo.Core.Helper
{
    public static class PathHelper
    {
        /// <summary>The program folder, ending with a separator.</summary>
        public static string GetFolderPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
